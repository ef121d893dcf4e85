/*
 * Tests the level menu, the ReturnToMenu button and MenuCameraSelect by stepping the host and
 * clicking rects read back from GUI.drawn. Results are read from Application.loadedLevelName and
 * from the AudioSource's oneShot. The saved "levelunlocked" value sets how many level buttons
 * open, and clicking open level n loads "MultiTrain" with n + 1.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {
	readonly menu3 menu;
	readonly AudioSource audio;

	public MenuTests() {
		Host.Reset();
		var go = new GameObject("Menu");
		audio = go.AddComponent<AudioSource>();
		// menu3 shares its object with the AudioSource, so audio.oneShot records the sound the
		// menu plays.
		menu = go.AddComponent<menu3>();
		menu.mySound = new AudioClip();
		menu.customButton_lock = new GUIStyle();
		menu.customButton_b = new GUIStyle();
		// The scene puts the back button under the middle of the screen.
		menu.mmm = 20;
		menu.nnn = -2.5f;
		menu.lll = 10;
		menu.ooo = 20;
	}

	// The level buttons are drawn first, level 1 to 8.
	Rect Level(int n) { return GUI.drawn[n - 1].rect; }
	/// <summary>
	/// Counts the lock overlays drawn in the last frame.
	/// </summary>
	int Locks() { return GUI.drawn.Count(c => c.style == menu.customButton_lock); }

	[Fact]
	public void FreshSaveOpensLevelOneOnly() {
		Host.Step();
		// With nothing saved, seven of the eight levels carry a lock, which leaves only level 1
		// open.
		Assert.Equal(7, Locks());
		Play.Click(Level(3));
		// Clicking a locked level loads nothing and plays no sound.
		Assert.Null(Application.loadedLevelName);
		Assert.Null(audio.oneShot);
		Play.Click(Level(1));
		Assert.Equal("MultiTrain2", Application.loadedLevelName);
		Assert.Same(menu.mySound, audio.oneShot);
	}

	[Fact]
	public void SavedValueOpensTheNextLevel() {
		PlayerPrefs.SetInt("levelunlocked", 1);
		Host.Step();
		Play.Click(Level(2));
		Assert.Equal("MultiTrain3", Application.loadedLevelName);
	}

	[Fact]
	public void EachSavedValueOpensTheLevelsUpToTheNextAndLocksTheRest() {
		// Saved value s opens levels 1 to s + 1. For example, s = 3 opens levels 1–4 and locks
		// 5–8, and s = 8 opens all eight with no locks.
		for (int saved = 0; saved <= 8; saved++) {
			PlayerPrefs.SetInt("levelunlocked", saved);
			Host.Step();
			var frames = GUI.drawn.Where(c => c.style == menu.customButton_b).Select(c => c.rect);
			var locks = GUI.drawn.Where(c => c.style == menu.customButton_lock).Select(c => c.rect);
			// Each lock is drawn over the same rect as the frame of a closed level, from frame
			// index saved + 1 onward.
			Assert.Equal(frames.Skip(saved + 1), locks);
			// The rects are taken once, so every click, each of which steps the host, aims at the
			// same buttons.
			var levels = Enumerable.Range(1, 8).Select(Level).ToList();
			for (int level = 1; level <= 8; level++) {
				Play.Click(levels[level - 1]);
				Assert.Equal(level <= saved + 1, Application.loadedLevelName == "MultiTrain" + (level + 1));
			}
		}
	}

	[Fact]
	public void BackLoadsStartWhateverTheSave() {
		foreach (int saved in new[] { 0, 8 }) {
			PlayerPrefs.SetInt("levelunlocked", saved);
			Host.Step();
			// The ninth drawn control, right after the eight level buttons, is the back button.
			Play.Click(GUI.drawn[8].rect);
			Assert.Equal("Start", Application.loadedLevelName);
			// Loading "Menu" again returns the next pass to the menu scene.
			Application.LoadLevel("Menu");
		}
	}

	[Fact]
	public void TheDeviceOrientationReachesTheScreen() {
		// Each of these four device orientations shows up as the screen orientation of the same
		// name. FaceUp, tried next, leaves LandscapeRight.
		foreach (var device in new[] { DeviceOrientation.Portrait, DeviceOrientation.LandscapeLeft, DeviceOrientation.PortraitUpsideDown, DeviceOrientation.LandscapeRight }) {
			Input.deviceOrientation = device;
			Host.Step();
			Assert.Equal(device.ToString(), Screen.orientation.ToString());
		}
		Input.deviceOrientation = DeviceOrientation.FaceUp;
		Host.Step();
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
	}
}

public class ReturnToMenuTests {
	[Fact]
	public void FontFollowsTheWidthAndThePressLoadsOnceTheSoundHasStopped() {
		Host.Reset();
		var audio = Play.Part<AudioSource>("Return");
		audio.clip = new AudioClip { length = 1 };
		var back = audio.gameObject.AddComponent<ReturnToMenu>();
		back.customButton = new GUIStyle();
		back.Font40 = new Font();
		back.Font70 = new Font();
		back.Font100 = new Font();
		back.levelforward = "Menu";
		// Width picks the font: 1920 → Font100, 1024 → Font70, 800 → Font40.
		foreach (var (width, font) in new[] { (1920, back.Font100), (1024, back.Font70), (800, back.Font40) }) {
			Screen.SetResolution(width, 600, true);
			Host.Step();
			Assert.Same(font, back.customButton.font);
		}
		Screen.SetResolution(1920, 1080, true);
		Host.Step();
		Assert.Equal(320, GUI.drawn[0].rect.width);
		Play.Click(GUI.drawn[0].rect);
		Assert.True(audio.isPlaying);
		// The clip lasts 1 second, so the level is still unloaded after 0.9 seconds and loaded
		// after 1.1.
		Host.Run(0.9f);
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}

public class MenuCameraSelectTests {
	[Theory]
	[InlineData(1920, 1080, 0)]
	[InlineData(1024, 768, 1)]
	[InlineData(1280, 1024, 2)]
	public void TheCameraForTheAspectStaysAndTheOthersGo(int width, int height, int kept) {
		Host.Reset();
		Screen.SetResolution(width, height, true);
		var select = Play.Part<MenuCameraSelect>("Cameras");
		var cameras = new[] { select.Camera_1_7 = new GameObject("1.7"), select.Camera_1_5 = new GameObject("1.5"), select.Camera_1_3 = new GameObject("1.3") };
		Host.Step();
		// Only the kept camera survives: 1920×1080 keeps Camera_1_7, 1024×768 keeps Camera_1_5 and
		// 1280×1024 keeps Camera_1_3.
		Assert.Equal(Enumerable.Range(0, 3).Select(i => i == kept), cameras.Select(c => c != null));
	}
}
