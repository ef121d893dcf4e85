using UnityEngine;

public class DestroyInMainScene : MonoBehaviour {
	//CHECKS FIRST IF IN MAIN SCENE, DESTROYS THE INTENDED OBJECT.

	public void Start () {
		// Build index 0 counts as the main scene; elsewhere the object stays.
		if (Application.loadedLevel == 0){
			Destroy(gameObject);
		}
	
	}
}
