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
		HoldAndDrive(3);
		Assert.Equal(new[] { false, false, true, false }, arrows.Select(a => a.material == loader.PressedArrowTex));
		Input.mouseHeld = false;
		Input.mouseReleased = true;
		Host.Step();
		arrows[2].material = loader.NormalArrowTex;
		HoldAndDrive(2);
		Assert.Equal(new[] { false, false, false, true }, arrows.Select(a => a.material == loader.PressedArrowTex));
	}
}
