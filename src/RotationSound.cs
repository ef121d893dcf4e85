/*
 * Sets a sound's pitch to the degrees rotater turned about y since the last frame, and disables
 * the sound when it did not turn.
 */
using UnityEngine;

public class RotationSound : MonoBehaviour {

	public Transform rotater;
	public float angle;
	public float lastEuler;
	public GameObject rotatesound;

	// Use this for initialization
	void Start () {
		lastEuler = rotater.eulerAngles.y;
	}
	
	// Update is called once per rame
	void Update () {
		angle = rotater.eulerAngles.y - lastEuler;
		if (angle<0) {angle = angle *-1;}
		// This takes the smaller way round: a turn from 350 to 10 gives 340, which folds to 20.
		if (angle>180) {angle = 360 - angle;}
		lastEuler = rotater.eulerAngles.y;		
		if (angle>0 || angle<0) {
			rotatesound.GetComponent<AudioSource>().enabled = true;
		} else {
			rotatesound.GetComponent<AudioSource>().enabled = false;
		}
		
		rotatesound.GetComponent<AudioSource>().pitch = angle;
	}
}
