/*
 * Drives RedDiggerGUI1 with Host's mouse and touch input. It checks the tension, the tractor's
 * motion and tilt, the tyre sound, dirt emission, track scrolling and the drawn tile. ScoopTests
 * checks that each press toggles the scoop's up and down clips.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DiggerTests {
	readonly RedDiggerGUI1 digger;
	readonly AudioSource tyres;
	readonly Renderer[] tracks;

	// At rest the tile sits at the middle, two thirds down: a tension of 0.72.
	public DiggerTests() {
		Host.Reset();
		digger = Play.Part<RedDiggerGUI1>("Digger");
		tracks = new[] { digger.TrackL = new GameObject("TrackL"), digger.TrackR = new GameObject("TrackR") }.Select(t => t.AddComponent<Renderer>()).ToArray();
		tyres = Play.Part<AudioSource>("Tyres");
		digger.tyreaudio = tyres.gameObject;
		digger.dirtRear = Play.Part<ParticleEmitter>("Dirt");
		digger.Tractor = new GameObject("Tractor");
		// xUnit builds a new instance for each test, so every test begins after 150 steps that
		// leave the tile at rest.
		Host.Run(3);
	}

	// The mouse comes to a point, is pressed there and moves on held.
	void Drag(float x, float fromY, float toY) {
		Input.mousePosition = new Vector3(x, fromY, 0);
		Host.Step();
		Input.mouseHeld = true;
		Input.mousePosition = new Vector3(x, toY, 0);
		Host.Step();
	}

	[Fact]
	public void ADragDownTheLowerMiddleDrivesTheTractorAndTheTracks() {
		Assert.Equal(0.72f, digger.tension, 3);
		// The mouse y runs up, so going from 200 to 130 is a 70 px pull down: 0.72 + 70/250 = 1.
		Drag(960, 200, 130);
		Assert.Equal(1, digger.tension, 3);
		float x = digger.Tractor.transform.position.x;
		Host.Step();
		// 250 px of pull is a tension of 1: at yF -10 the tractor moves 20 units a second.
		Assert.Equal(0.4f, digger.Tractor.transform.position.x - x, 3);
		Assert.Equal(1, tyres.pitch, 3);
		Assert.True(tyres.enabled && digger.dirtRear.emit);
		// Both tracks scroll by the same amount, -10 times offset_x.
		Assert.All(tracks, t => Assert.Equal(digger.offset_x * -10, t.material.mainTextureOffset.x, 3));
	}

	[Fact]
	public void OutsideTheAreaNothingMovesAndWithNoInputTheTileSpringsBack() {
		// A tilt past 20 degrees is held at 20; a backward tilt is left.
		digger.Tractor.transform.Rotate(30, 0, -10);
		// A drag at x 200 lies outside the driving area, so the tension and position below stay at
		// rest.
		Drag(200, 200, 100);
		Host.Step();
		Assert.Equal(20, digger.Tractor.transform.eulerAngles.x, 2);
		// The -10 z tilt reads back as 350 because eulerAngles wraps angles into 0 to 360.
		Assert.Equal(350, digger.Tractor.transform.eulerAngles.z, 2);
		Assert.Equal(0.72f, digger.tension, 3);
		Assert.Equal(0, digger.Tractor.transform.position.x);
		Drag(960, 200, 130);
		Input.mouseHeld = false;
		Host.Run(3);
		Assert.Equal(0.72f, digger.tension, 3);
		Assert.False(tyres.enabled || digger.dirtRear.emit);
		Assert.Equal(872, GUI.drawn[0].rect.x, 0);
		Assert.Equal(728, GUI.drawn[0].rect.y, 0);
	}

	[Fact]
	public void OneTouchInTheLowerHalfDrivesWhenTouchpad() {
		digger.touchpad = true;
		// With touchpad on, x 200 drives even though the mouse did not drive there. The -70 delta
		// is the same 70 px pull, so 0.72 + 70/250 = 1.
		Input.touches = new[] { new Touch { position = new Vector2(200, 300), deltaPosition = new Vector2(0, -70), phase = TouchPhase.Moved } };
		Host.Step();
		Assert.Equal(1, digger.tension, 3);
		Assert.True(tyres.enabled && digger.dirtRear.emit);
		// With no touches, the tyres and dirt are off after the next Step.
		Input.touches = new Touch[0];
		Host.Step();
		Assert.False(tyres.enabled || digger.dirtRear.emit);
	}
}

public class ScoopTests {
	[Fact]
	public void EachPressTogglesUpAndDownWithOneSecondOfSound() {
		Host.Reset();
		var sound = Play.Part<AudioSource>("Scoop");
		var animation = sound.gameObject.AddComponent<Animation>();
		var scoop = sound.gameObject.AddComponent<scoop>();
		scoop.yyyy = 2;
		scoop.wwww = 8;
		Host.Step();
		foreach (var clip in new[] { "up", "down" }) {
			Play.Click(GUI.drawn[0].rect);
			Assert.True(animation.IsPlaying(clip) && sound.enabled);
			// The sound is still on after 0.9 s and off by 1.1 s, so it lasts about one second
			// from each click.
			Host.Run(0.9f);
			Assert.True(sound.enabled);
			Host.Run(0.2f);
			Assert.False(sound.enabled);
		}
	}
}
