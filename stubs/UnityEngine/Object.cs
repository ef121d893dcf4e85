// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour):
// Unity is served by no registry and is not rebuilt; only what the scripts call, run by Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// The object goes at the end of the frame, as in Unity.
		public static void Destroy(Object obj) { Host.destroys.Add(obj); }

		// Clones a GameObject with copies of its components and their fields.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var from = (GameObject)original;
			var clone = new GameObject(from.name + "(Clone)") { tag = from.tag };
			clone.SetActive(from.activeSelf);
			foreach (var component in from.components.Where(c => !(c is Transform))) {
				var copy = (Component)Activator.CreateInstance(component.GetType());
				for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(copy, field.GetValue(component));
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			return GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		// A destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) { return scene.FirstOrDefault(g => g.activeSelf && g.name == name); }

		// Calls each method of that name on the scripts, with the value or without a parameter;
		// one that returns IEnumerator runs as a coroutine.
		public void SendMessage(string methodName, object value = null) {
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Host.Call(script, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) { Host.StartCoroutine(this, routine); }
		public void StopAllCoroutines() { Host.StopCoroutines(this); }
	}
}
