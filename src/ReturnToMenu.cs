/*
 * A corner button, a sixth of the longer screen side, plays this object's sound and then loads the
 * scene named levelforward. The button font follows the screen width at start and at every fixed
 * step, and the screen follows the device's landscape turns.
 */
using UnityEngine;
using System.Collections;

public class ReturnToMenu : MonoBehaviour {

	public float xxxx;
	public float yyyy;
	public float aaaa;
	public float bbbb;

	public Font Font40, Font70, Font100;
	void Start () {
		// A width of exactly 1200 or 959 matches no branch and keeps the current font.
		if(Screen.width>1200)
			customButton.font = Font100;
		else if(Screen.width<1200 && Screen.width>959)
			customButton.font = Font70;
		else if(Screen.width<959)
			customButton.font = Font40;
	}
	
	void FixedUpdate () {
		
		
		if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight) Screen.orientation = ScreenOrientation.LandscapeRight;
		if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft) Screen.orientation = ScreenOrientation.LandscapeLeft;
						
		
		if(Screen.width>1200)
			customButton.font = Font100;
		else if(Screen.width<1200 && Screen.width>959)
			customButton.font = Font70;
		else if(Screen.width<959)
			customButton.font = Font40;
		
	}

	void OnGUI () {
		// A square screen draws no button.
		if (Screen.width>Screen.height){
			if (GUI.Button(new Rect(0,0,Screen.width/6,Screen.width/6), string.Empty,customButton)){	
				StartCoroutine(StartLevel());	
			}
		} else if (Screen.width<Screen.height){
		if (GUI.Button(new Rect(0,0,Screen.height/6,Screen.height/6), string.Empty,customButton)){	
				StartCoroutine(StartLevel());	
			}
		}
	}

	public IEnumerator StartLevel(){			
		// A press while the sound is playing ends here, so only the first press loads the level.
		if (GetComponent<AudioSource>().isPlaying) yield break;
		GetComponent<AudioSource>().Play();
		while (GetComponent<AudioSource>().isPlaying) yield return new WaitForSeconds(0.0f);
		Application.LoadLevel(levelforward);
	}
	public string levelforward;
	public GUIStyle customButton;
	public AudioClip mySound;
	
}
