/*
 * While a collider tagged "scoop" stays in this trigger, rock is frozen without gravity and
 * parented to parentpoint once. When that collider leaves, the rock's constraints are cleared and
 * gravity comes back on.
 */
using UnityEngine;

public class RockCollection : MonoBehaviour {
	public GameObject rock;
	public Transform parentpoint;
	public bool latchedon=false;
	public bool parented=false;

	void OnTriggerStay(Collider other) {
		if (other.tag=="scoop") {
			latchedon=true;
		}
	}

	void OnTriggerExit(Collider other) {
		if (other.tag=="scoop") {
			latchedon=false;
			parented=false;
			rock.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			rock.GetComponent<Rigidbody>().useGravity=true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (latchedon == true) {
			rock.GetComponent<Rigidbody>().useGravity=false;
			rock.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
			// Assigning first and OR-ing second leaves both position and rotation frozen.
			rock.GetComponent<Rigidbody>().constraints |= RigidbodyConstraints.FreezeRotation;
			if (parented==false){
				parented=true;
			rock.transform.parent=parentpoint;
			}
		}
	}
}
