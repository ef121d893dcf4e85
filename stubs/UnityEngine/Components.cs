// Stand-in for the Unity engine's components and assets that the scripts use: physics, rendering,
// camera, animation, sound and particles hold their state for the scripts and the host to read.
namespace UnityEngine {
	public class Collider : Component {
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class BoxCollider : Collider {}

	public enum RigidbodyConstraints { None = 0, FreezePosition = 14, FreezeRotation = 112 }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
		public bool useGravity = true;
	}

	public class Material : Object {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Camera : Behaviour {}

	// Keeps the clip it last crossfaded to.
	public class Animation : Behaviour {
		public string clip;
		public void CrossFade(string animation) { clip = animation; }
		public bool IsPlaying(string animation) { return clip == animation; }
	}

	public class AudioClip : Object {
		public float length;
	}

	// Play plays the clip for its length of game time; the clip given to PlayOneShot is kept.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public AudioClip oneShot;
		public float pitch = 1;
		float playsUntil = -1;

		public void Play() { if (clip != null) playsUntil = Time.time + clip.length; }
		public bool isPlaying { get { return enabled && Time.time < playsUntil; } }
		public void PlayOneShot(AudioClip shot) { oneShot = shot; }
	}

	public class ParticleEmitter : Component {
		public bool emit;
	}

	public class ParticleSystem : Component {
		public bool enableEmission;
	}

	public class Font : Object {}

	public class GUIStyle {
		public Font font;
	}

	public class GUISkin : Object {}
}
