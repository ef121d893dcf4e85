/*
 * Counts trigger exits; at NumberToExit it sets MessageBool, saves PlayerPrefsName as 1, then
 * loads Menu eight seconds later.
 */
using UnityEngine;
using System.Collections;

public class CubeEmptied : MonoBehaviour {

	public int NumberToExit;
	public int NumberFallen;
	public bool MessageBool;
	public string PlayerPrefsName;

	public IEnumerator OnTriggerExit(){
		NumberFallen++;
		if (NumberFallen >= NumberToExit) {
			MessageBool = true;
			PlayerPrefs.SetInt(PlayerPrefsName, 1);
			yield return new WaitForSeconds(8);
			Application.LoadLevel("Menu");
		}
	}
}
