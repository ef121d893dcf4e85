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
		menu = go.AddComponent<menu3>();
		menu.mySound = new AudioClip();
		menu.customButton_lock = new GUIStyle();
	}

	// The level buttons are drawn first, level 1 to 8.
	Rect Level(int n) { return GUI.drawn[n - 1].rect; }
	int Locks() { return GUI.drawn.Count(c => c.style == menu.customButton_lock); }

	[Fact]
	public void FreshSaveOpensLevelOneOnly() {
		Host.Step();
		Assert.Equal(7, Locks());
		Play.Click(Level(3));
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
}
