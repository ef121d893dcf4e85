// Stand-in for the Unity engine's player loop, the host's part that runs the scripts: Step is one frame,
// SendMessage delivers the physics messages, StartCoroutine runs coroutines on game time.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public const float fixedDeltaTime = 0.02f;
		internal static readonly List<Object> destroys = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static double clock;
		static int frame;
		static float fixedTime;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int frame;
		}

		// An empty scene, a fresh save, time 0, no input, 1920x1080, level 0.
		public static void Reset() {
			GameObject.scene.Clear();
			destroys.Clear();
			routines.Clear();
			started.Clear();
			PlayerPrefs.DeleteAll();
			clock = fixedTime = frame = 0;
			Input.mousePosition = new Vector3();
			Input.mouseHeld = Input.mouseReleased = false;
			Input.touches = new Touch[0];
			Input.deviceOrientation = DeviceOrientation.Unknown;
			Screen.SetResolution(1920, 1080, true);
			Screen.orientation = ScreenOrientation.Unknown;
			Application.LoadLevel(0);
			Application.loadedLevelName = null;
			GUI.drawn.Clear();
		}

		public static void Run(float seconds) {
			for (int i = (int)System.Math.Round(seconds / fixedDeltaTime); i > 0; i--) Step();
		}

		public static void Step(float deltaTime = fixedDeltaTime) {
			var fresh = Scripts(false);
			started.UnionWith(fresh);
			foreach (var script in fresh) Call(script, "Awake");
			foreach (var script in fresh) Call(script, "Start");
			Time.deltaTime = fixedDeltaTime;
			for (fixedTime += deltaTime; fixedTime > fixedDeltaTime * 0.99f; fixedTime -= fixedDeltaTime)
				foreach (var script in Scripts(true)) Call(script, "FixedUpdate");
			Time.deltaTime = deltaTime;
			foreach (var script in Scripts(true)) Call(script, "Update");
			foreach (var script in Scripts(true)) Call(script, "LateUpdate");
			GUI.drawn.Clear();
			foreach (var script in Scripts(true)) Call(script, "OnGUI");
			foreach (var routine in routines.Where(r => r.frame < frame && clock >= r.resumeAt - 1e-4).ToList()) Resume(routine);
			foreach (var obj in destroys.ToList()) Kill(obj);
			destroys.Clear();
			Input.mouseReleased = false;
			clock += deltaTime;
			frame++;
		}

		// The enabled scripts on active GameObjects that have, or have not, been started.
		static List<MonoBehaviour> Scripts(bool wasStarted) {
			return GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>())
				.Where(s => s.enabled && started.Contains(s) == wasStarted).ToList();
		}

		// Calls the script's method of that name, public or not, with the value where it takes one.
		internal static void Call(MonoBehaviour script, string name, object value = null) {
			var method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == name);
			if (method == null) return;
			var args = method.GetParameters().Length == 0 ? null : new[] { value };
			var routine = method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
			if (routine != null) StartCoroutine(script, routine);
		}

		// Runs to the first yield at once.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			Resume(new Routine { owner = owner, body = body });
		}

		internal static void StopCoroutines(MonoBehaviour owner) { routines.RemoveAll(r => r.owner == owner); }

		// WaitForSeconds resumes after its seconds of game time, anything else on the next frame;
		// a destroyed script's coroutines stop.
		static void Resume(Routine routine) {
			routines.Remove(routine);
			if (routine.owner == null || !routine.body.MoveNext()) return;
			var wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = clock + (wait == null ? 0 : wait.seconds);
			routine.frame = frame;
			routines.Add(routine);
		}

		static void Kill(Object obj) {
			if (obj == null) return;
			obj.destroyed = true;
			if (!(obj is GameObject gameObject)) {
				var component = (Component)obj;
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject.scene.Remove(gameObject);
			foreach (var component in gameObject.components) component.destroyed = true;
			foreach (var child in GameObject.scene.Where(g => ReferenceEquals(g.transform.parent, gameObject.transform)).ToList()) Kill(child);
		}
	}
}
