using UnityEngine;

public class di : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Spins about y at 200 degrees per second whatever the frame rate.
		transform.Rotate(0,Time.deltaTime * 200,0);
	}
}
