/*
 * On any trigger entry, destroys Parent and shows MessageObject and Sign, whatever collider
 * entered.
 */
using UnityEngine;

public class DestroyParent : MonoBehaviour {
	public GameObject Parent;
	public GameObject MessageObject;

	public GameObject Sign;

	public void OnTriggerEnter (Collider other){
		Destroy (Parent);
		MessageObject.SetActive (true);
		Sign.SetActive (true);
	}
}
