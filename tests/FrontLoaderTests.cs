/*
 * Builds a front loader with its arrow buttons, particle systems, drive audio and wheel objects,
 * then advances it a frame at a time with Host.Step or Host.Run. The tests check which arrow is
 * marked while held, the speed and steering caps, the freeze when stopped and the tilt clamp in
 * LateUpdate. Flags such as speed, FrontBool and LeftBool carry from one step to the next within a
 * test, so the order of the steps matters.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class FrontLoaderTests {
	readonly FrontLoaderArrows loader;
	readonly Renderer[] arrows;

	public FrontLoaderTests() {
		Host.Reset();
		loader = Play.Part<FrontLoaderArrows>("FrontLoader");
		loader.gameObject.AddComponent<Rigidbody>();
		loader.FrontLoader = loader.gameObject;
		loader.NormalArrowTex = new Material();
		loader.PressedArrowTex = new Material();
		// The array keeps the order forward, backwards, left, right, matching the four fields set
		// below, and the assertions index it that way.
		arrows = new[] { "forward", "backwards", "left", "right" }.Select(n => Play.Part<Renderer>(n)).ToArray();
		loader.forwardArrow = arrows[0].gameObject;
		loader.backwardsArrow = arrows[1].gameObject;
		loader.leftArrow = arrows[2].gameObject;
		loader.rightArrow = arrows[3].gameObject;
		loader.exhaust = Play.Part<ParticleEmitter>("exhaust");
		loader.FrontLeftParticles = Play.Part<ParticleSystem>("FrontLeft");
		loader.FrontRightParticles = Play.Part<ParticleSystem>("FrontRight");
		loader.RearLeftParticles = Play.Part<ParticleSystem>("RearLeft");
		loader.RearRightParticles = Play.Part<ParticleSystem>("RearRight");
		loader.driveAudio = Play.Part<AudioSource>("driveAudio").gameObject;
		loader.RearWheels = new GameObject("RearWheels");
		loader.FrontWheels = new GameObject("FrontWheels");
		loader.FrontRotater = new GameObject("FrontRotater");
		// The level spreads the side arrows a button's width from the down arrow.
		loader.LowerGUIVer = 1;
		// One step lets the loader draw its GUI, so GUI.drawn holds the arrow rects before any
		// test reads them.
		Host.Step();
	}

	// The arrows are drawn up, down, right, left.
	Rect Arrow(int drawn) { return GUI.drawn[drawn].rect; }

	void HoldAndDrive(int drawn) {
		Play.Hold(Arrow(drawn));
		Host.Step();
	}

	[Fact]
	public void HoldingASideArrowMarksThatArrowOnly() {
		// Drawn index 3 is the left arrow, so arrows[2] is the one expected to show
		// PressedArrowTex.
		HoldAndDrive(3);
		Assert.Equal(new[] { false, false, true, false }, arrows.Select(a => a.material == loader.PressedArrowTex));
		// Releasing the mouse and stepping clears the held arrow before the other one is tried.
		Input.mouseHeld = false;
		Input.mouseReleased = true;
		Host.Step();
		// The left arrow's material is put back by hand so the second check sees only what holding
		// the right arrow changes.
		arrows[2].material = loader.NormalArrowTex;
		HoldAndDrive(2);
		Assert.Equal(new[] { false, false, false, true }, arrows.Select(a => a.material == loader.PressedArrowTex));
	}

	// Each fixed step adds its change, then keeps 99% of the speed; the pitch is the absolute speed.
	[Fact]
	public void SpeedKeepsItsCapsAndForwardBrakesWhileReversing() {
		// Worked cases: 2.49 driven forward reaches the 2.5 cap, and 2.5 × 0.99 = 2.475; reversing
		// mirrors this at −2.5. Pressing forward at −1 gives −0.9405, which is −0.95 × 0.99, so
		// that step added 0.05.
		foreach (var (start, forward, after) in new[] { (2.49f, true, 2.475f), (-2.49f, false, -2.475f), (-1f, true, -0.9405f) }) {
			loader.speed = start;
			loader.FrontBool = forward;
			loader.BackBool = !forward;
			Host.Step();
			Assert.Equal(after, loader.speed, 4);
			Assert.Equal(Math.Abs(after), loader.driveAudio.GetComponent<AudioSource>().pitch, 4);
			Assert.True(loader.FrontLeftParticles.enableEmission);
		}
		// A mouse release clears all four direction flags in one step, and the particles stop on
		// the step after.
		Input.mouseReleased = true;
		loader.LeftBool = loader.RightBool = true;
		Host.Step();
		Assert.False(loader.FrontBool || loader.BackBool || loader.LeftBool || loader.RightBool);
		Host.Step();
		Assert.False(loader.RearRightParticles.enableEmission);
	}

	// The wheels turn to 70 or 110 and creep back 0.1 a step; the yaw rate is held at 0.5 before it
	// decays by a tenth.
	[Fact]
	public void SteeringStaysWithinItsCaps() {
		loader.frontrotationSpeed = 90;
		// Left: the yaw rate set to −0.49 goes to the −0.5 cap, and −0.5 × 0.9 gives −0.45; right
		// is the same with the signs flipped.
		foreach (var (left, wheels, yaw) in new[] { (true, 70.1f, -0.45f), (false, 109.9f, 0.45f) }) {
			loader.LeftBool = left;
			loader.RightBool = !left;
			Host.Run(1);
			Assert.Equal(wheels, loader.FrontRotater.transform.localEulerAngles.y, 2);
			loader.rotationSpeed = Math.Sign(yaw) * 0.49f;
			Host.Step();
			Assert.Equal(yaw, loader.rotationSpeed, 4);
		}
	}

	[Fact]
	public void StoppedTheLoaderIsFrozenAndDrivingItMovesAlongItsFacing() {
		var body = loader.GetComponent<Rigidbody>();
		// A speed this small counts as stopped: the step zeroes it and freezes the body's
		// position.
		loader.speed = 0.005f;
		Host.Step();
		Assert.Equal((RigidbodyConstraints.FreezePosition, 0f), (body.constraints, loader.speed));
		// Facing yaw 90 points the loader along +x, so x grows while z stays at 0.
		loader.transform.localEulerAngles = new Vector3(0, 90, 0);
		loader.speed = 1;
		Host.Step();
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
		Assert.Equal(0.0594f, loader.transform.position.x, 4);
		Assert.Equal(0, loader.transform.position.z, 4);
		Assert.Equal(2.376f, loader.RearWheels.transform.localEulerAngles.x, 3);
	}

	[Fact]
	public void LateUpdateHoldsTheTiltWithin45Degrees() {
		foreach (var (tilt, held) in new[] { (new Vector3(60, 10, 0), new Vector3(45, 10, 0)), (new Vector3(300, 10, 0), new Vector3(315, 10, 0)), (new Vector3(0, 10, 50), new Vector3(0, 10, 45)), (new Vector3(0, 10, 300), new Vector3(0, 10, 315)) }) {
			loader.transform.localEulerAngles = tilt;
			Host.Step();
			var angles = loader.transform.localEulerAngles;
			// Angles near 0 may come back as values near 360, so a difference of almost 360 also
			// counts as equal.
			Assert.Equal(new[] { held.x, held.y, held.z }, new[] { angles.x, angles.y, angles.z }, (a, b) => Math.Abs(a - b) < 0.01f || Math.Abs(a - b) > 359.99f);
		}
	}
}
