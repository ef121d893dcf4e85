/*
 * Completion marks the level done in PlayerPrefs, raises Complete so OnGUI shows TextString, and
 * loads Menu after eight seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CompletionChecker_Excavator_3 : MonoBehaviour
{
	public bool Complete ;
	public string TextString ;
	public GUIStyle Message ;
	public string PlayerPrefsString ;
	
	public void Start () {
		TextString = Language.Get ("PONDFINISHED");
	}

	public void OnGUI()
	{
		if (Complete) {
			GUI.Button (new Rect (Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2), TextString, Message);
		}
	}
	
	public IEnumerator Completion()
	{
		// The key is written before the wait, so it stays stored even if the scene changes during
		// the eight seconds.
		PlayerPrefs.SetInt (PlayerPrefsString, 1);	
		Complete = true ;
		yield return new WaitForSeconds (8);
		Application.LoadLevel ("Menu");
	}
}
