using System;
using UnityEngine;

// The engine stand-in keeps one scene, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The scene builder's and the player's part: objects made as a scene holds them, and mouse input given
// to the host, a frame at a time.
static class Play {
	public static T Part<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	// A script of a type given at run time, its fields set as the scene's inspector would.
	public static dynamic Part(Type script, string name) {
		return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(new GameObject(name), null);
	}

	// Releases the mouse over the middle of a GUI rect (GUI y runs down, the mouse's y up).
	public static void Click(Rect button) {
		Point(button);
		Input.mouseReleased = true;
		Host.Step();
	}

	// Holds the mouse down over the middle of a GUI rect for one frame.
	public static void Hold(Rect button) {
		Point(button);
		Input.mouseHeld = true;
		Host.Step();
	}

	static void Point(Rect button) {
		Input.mousePosition = new Vector3(button.x + button.width / 2, Screen.height - button.y - button.height / 2, 0);
	}
}
