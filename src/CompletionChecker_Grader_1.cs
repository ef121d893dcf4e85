/*
 * Ends the grader level with a short fly-in: Completion saves 1 under PlayerPrefsString, raises
 * Occupied so OnGUI shows TextString, and activates Airplane. It then moves Grader to NewLocation
 * and steps through three plane cameras before Menu loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CompletionChecker_Grader_1 : MonoBehaviour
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
	public string PlayerPrefsString ;
	
	public void Start () {
		TextString = Language.Get ("LANDINGSTRIPCLEAR");
	}
	
	public void OnGUI()
	{
		if (Occupied) {
			GUI.Button (new Rect (Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2), TextString, Message);
		}
	}
	
	public IEnumerator Completion()
	{
		PlayerPrefs.SetInt (PlayerPrefsString, 1);	
		Occupied = true;
		Airplane.SetActive (true);
		yield return new WaitForSeconds (1);
		// The move happens one second in, and each plane camera then holds five seconds, so Menu
		// loads 16 seconds after the start.
		Grader.transform.position = NewLocation.position ;
		NormalCamera.enabled = false;
		PlaneCamera1.enabled = true;
		yield return new WaitForSeconds (5);
		PlaneCamera1.enabled = false;
		PlaneCamera2.enabled = true;
		yield return new WaitForSeconds (5);
		PlaneCamera2.enabled = false;
		PlaneCamera3.enabled = true;
		yield return new WaitForSeconds (5);
		Application.LoadLevel ("Menu");
	}
}
