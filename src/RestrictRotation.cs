using UnityEngine;

public class RestrictRotation : MonoBehaviour {

	void Update () {
		// The yaw is held at 90 degrees and the roll at 0 every frame; the pitch is kept.
		Vector3 rot=transform.eulerAngles;
		rot.y=90;//used for when camera swings during travel motion, ensures constant view of machine
		transform.eulerAngles=rot;
		Vector3 rot2=transform.eulerAngles;
		rot2.z=0;
		transform.eulerAngles=rot2;
	}
}
