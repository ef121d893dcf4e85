/*
 * Objects tagged "rocks" that enter the trigger lose their Rigidbody and ride along as children.
 * Release gives each one still alive a new Rigidbody and detaches it.
 */
using UnityEngine;

public class RockPickup : MonoBehaviour {
	public UnityScript.Lang.Array RockCollection;

	void Start () {
		RockCollection = new UnityScript.Lang.Array();
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.tag=="rocks")
		{
			Destroy (other.attachedRigidbody);
			other.transform.parent=transform;
			RockCollection.Push(other.transform.gameObject);
		}
	}
	
	public void Release(){
		foreach (GameObject rock in RockCollection){
			if (rock!=null){
				rock.AddComponent<Rigidbody>();
				rock.transform.parent=null;
			}
		}
	}
		
}
