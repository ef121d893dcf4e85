// Stand-in for the Unity engine's runtime services (GUI, Screen, Input, PlayerPrefs, Application, Time,
// WaitForSeconds): the host sets the input and the screen, and reads what the GUI drew and what loads.
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		// The controls drawn in the last OnGUI pass.
		public static readonly List<(Rect rect, string text, GUIStyle style)> drawn = new List<(Rect rect, string text, GUIStyle style)>();
		public static GUISkin skin;

		// True when the mouse button is released over the button in this frame.
		public static bool Button(Rect position, string text, GUIStyle style) {
			drawn.Add((position, text, style));
			return Input.mouseReleased && Over(position);
		}

		// True while the mouse button is held over the button.
		public static bool RepeatButton(Rect position, string text, GUIStyle style) {
			drawn.Add((position, text, style));
			return Input.mouseHeld && Over(position);
		}

		public static void Box(Rect position, string text) { drawn.Add((position, text, null)); }

		// GUI y runs down from the top of the screen; the mouse's y runs up.
		static bool Over(Rect position) {
			return position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public static class Screen {
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;
		public static ScreenOrientation orientation;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	// The host sets the mouse (held, released this frame), the touches and the device orientation.
	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseHeld, mouseReleased;
		public static Touch[] touches = new Touch[0];
		public static DeviceOrientation deviceOrientation;
		public static bool anyKey { get { return mouseHeld; } }
		public static bool GetMouseButton(int button) { return mouseHeld; }
		public static bool GetMouseButtonUp(int button) { return mouseReleased; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	// Kept in memory: DeleteAll gives a fresh save.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
		public static void DeleteAll() { ints.Clear(); }
	}

	// LoadLevel(name) records the level asked for; LoadLevel(index) sets the current level.
	public static class Application {
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void LoadLevel(int index) { loadedLevel = index; }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Host.clock; } }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
