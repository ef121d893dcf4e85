using UnityEngine;
using System;

public class CountRocks : MonoBehaviour {

	public int NumberOfRocks;
	public UnityScript.Lang.Array RockArray;
	public bool RocksEnabled;
	public bool RocksCleared;
	public GUIStyle RockGUI;
	public GUIStyle Victory;

	//DOUBLER STATEMENT - Checks and quit from Destroy FUNCTION.
	public bool Doubler;


	public void Start (){
		RockArray = new UnityScript.Lang.Array();
		// The array holds twice the shown count; Update halves its length, so 34 shows 17 rocks.
		NumberOfRocks = RockArray.length = 34;
	
	}

	public void AddRocks (){
	
		RockArray.Add(1);
	}

	public void RemoveRocks (){
		// Only every second call removes an element; the call between only clears Doubler.
		if (RockArray.length > 0){
		//CHECKS IF ALREADY RAN.
			if (!Doubler){
				//SETS TO USED.
					Doubler = true;
					//SUBTRACT 1.
					RockArray.RemoveAt (0);
			}
			//IF USED - SET TO UNUSED.
			else if (Doubler){ Doubler = false; }
		}
		//FINISHED, PUT FLAG FOR COMPLETION.
		if( NumberOfRocks == 1 ) { 
			// Uses the count from the last Update, so this fires while one counted rock remains.
			RocksCleared = true;
			PlayerPrefs.SetInt ("FRONTLOADER_1", 1);
		}
	}


	public void Update() {

		NumberOfRocks = RockArray.length / 2;
		if (RocksEnabled && NumberOfRocks == 0) {
			RocksEnabled = false;
	}
	}

	//UPDATE TEXT


	public void OnGUI () {
	if (RocksEnabled) {
		var RockText = Language.Get("Rocks:") + NumberOfRocks;
		GUI.Button (new Rect(0, Screen.height / 20, Screen.width, Screen.height / 8), RockText, RockGUI);
		}
	//Well Done, road cleared - Victory Text!
		if (RocksCleared) {
			GUI.Button (new Rect(0, 0, Screen.width, Screen.height), Language.Get("Well done! Road is cleared!"), Victory);
		}
			}

}
