/*
 * Any trigger entry destroys this object's parent, and this object with it.
 */
using UnityEngine;

public class DestroyParent1 : MonoBehaviour {

	public void OnTriggerEnter (){

		Destroy (transform.parent.gameObject);
	}
}
