/*
 * When a collider tagged Terrain leaves this trigger, TextString shows for six seconds, Airplane
 * is activated and Cameras runs alongside. Cameras moves Grader to NewLocation after one second
 * and switches through three plane cameras five seconds apart, leaving the third one enabled.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CompletionChecker_SteamRollerAirstrip : MonoBehaviour
{
	public bool Occupied ;
	public string TextString ;
	public GUIStyle Message ;
	public GameObject Airplane ;
	public Camera NormalCamera ;
	public Camera PlaneCamera1 ;
	public Camera PlaneCamera2 ;
	public Camera PlaneCamera3 ;
	public GameObject Grader ;
	public Transform NewLocation ;
	
	public IEnumerator OnTriggerExit (Collider other) 
		{
			// Any other collider leaving sets Occupied false at once, which can hide the message
			// before its six seconds end.
			if (other.tag == "Terrain") 
			{
				Occupied = true;
				// Started, not awaited, so the 11-second camera sequence runs on while this method
				// waits six seconds.
				StartCoroutine (Cameras ());
				Airplane.SetActive (true);
				yield return new WaitForSeconds (6);
				Occupied = false;
			}
			else
				Occupied = false;
		}
	
	public void Start () {
		TextString = Language.Get ("LANDINGSTRIPCLEARED");
	}
	
	public void OnGUI() {
		if (Occupied) {
			GUI.Button (new Rect (Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2), TextString, Message);
		}
	}
	
	public IEnumerator Cameras () {
		yield return new WaitForSeconds (1);
		Grader.transform.position = NewLocation.position ;
		NormalCamera.enabled = false;
		PlaneCamera1.enabled = true;
		yield return new WaitForSeconds (5);
		PlaneCamera1.enabled = false;
		PlaneCamera2.enabled = true;
		yield return new WaitForSeconds (5);
		PlaneCamera2.enabled = false;
		PlaneCamera3.enabled = true;
	}
}
