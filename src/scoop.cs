/*
 * A button toggles the scoop between its "up" and "down" animations and enables this object's
 * audio for one second after each press. FixedUpdate turns the screen to follow the device's
 * landscape turns.
 */
using UnityEngine;
using System.Collections;

public class scoop : MonoBehaviour {
	public void FixedUpdate () {
    if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight) Screen.orientation = ScreenOrientation.LandscapeRight;
    if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft) Screen.orientation = ScreenOrientation.LandscapeLeft;
}
	public bool scoop_position = false;
	
	
	public UnityScript.Lang.Array testanims = new UnityScript.Lang.Array("up","down");
	
	public float xxxx;
	public float yyyy;
	public float wwww;
		
		void OnGUI () {
			// The button sits just right of centre at height/yyyy down, as a square with a side of
			// height/wwww.
			if (GUI.Button (new Rect (Screen.width/2+20, Screen.height/yyyy, Screen.height/wwww, Screen.height/wwww), string.Empty,customButton)){
				// A press within the second stops the last press's wait, so its sound runs its own second.
				StopAllCoroutines();
				StartCoroutine(test());
			}
		}
		
        public IEnumerator test () {
 			if (scoop_position == false){
	GetComponent<Animation>().CrossFade("up");
		GetComponent<AudioSource>().enabled = true;
		// The flag flips before the wait, so a press during that second goes the other way.
		scoop_position = true;
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().enabled = false;
					
				}
				else if (scoop_position == true){
		GetComponent<Animation>().CrossFade("down");
		GetComponent<AudioSource>().enabled = true;
		scoop_position = false;
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().enabled = false;
				}
        }       
     


	public AudioClip scoopmove;
	public AudioClip dirtsounds;
	public GameObject scooparm;
	public ParticleEmitter dirtParticles;
	public GUIStyle customButton;
	
}
