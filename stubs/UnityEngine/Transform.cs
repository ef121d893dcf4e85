// Stand-in for the Unity engine's Transform: a pose relative to its parent, rotated and moved in local
// space, Euler angles in degrees from 0 to 360, as Unity does it.
namespace UnityEngine {
	public class Transform : Component {
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// A new parent keeps the world pose.
		public Transform parent {
			get { return parentTransform; }
			set {
				var worldPosition = position;
				var worldRotation = rotation;
				parentTransform = value;
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}
}
