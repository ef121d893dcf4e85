using UnityEngine;

public class CountRocksHole : MonoBehaviour {
	//TRIGGER OBJECT FOR COUNTING ROCKS AND DESROYING SIGN
	public GameObject RockCounter;
	public bool SignDestroyed;
	public GameObject TargetSign;

	public void OnTriggerEnter ( Collider other)  {
		// Skipped whenever this object's first collider is a BoxCollider.
		if (other.tag == "rocks" && GetComponent<Collider>().GetType () != typeof(BoxCollider)) {
			var RockCountScript = RockCounter.GetComponent ("CountRocks") as CountRocks;
			RockCountScript.RemoveRocks ();
			//DESTROY "NO DUMPING HERE" SIGN ONCE DESTROYED ONCE 
			if( !SignDestroyed ) { 
				SignDestroyed = true;
				Destroy (TargetSign);
			}
		}
	}

		public void OnTriggerExit ( Collider other)  {
		if (other.tag == "rocks" && GetComponent<Collider>().GetType () != typeof(BoxCollider)) {
			var RockCountScript = RockCounter.GetComponent ("CountRocks") as CountRocks;
			// A rock rolling back out of the trigger is counted again.
			RockCountScript.AddRocks ();
		}
	}
			}
