using UnityEngine;

public class RestrictRotation : MonoBehaviour {

	void Update () {
		int y = 90;//used for when camera swings during travel motion, ensures constant view of machine
		// These raw quaternion components are reset every frame, and x and w are kept.
		Quaternion rot=transform.rotation;
		rot.y=y;
		transform.rotation=rot;
		int z = 0;
		Quaternion rot2=transform.rotation;
		rot2.z=z;
		transform.rotation=rot2;
	}
}
