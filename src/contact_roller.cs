using UnityEngine;
using System.Collections;

[System.Serializable]
public class contact_roller : MonoBehaviour

{
	
	public GameObject replacement ;
	bool scored ;
	
	
	/// <summary>
	/// On the first player contact, score is added and sounds are silenced at once. After 1 second the object
	/// is replaced.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player" && scored == false) {
			scored = true;
			
			Scorer scoreManager = GameObject.Find ("bar").GetComponent ("Scorer") as Scorer;
			
			StartCoroutine (scoreManager.AddScore ());
			
			
			

			KillAudioSender audiokiller = GameObject.Find ("KillAudioSender").GetComponent ("KillAudioSender") as KillAudioSender;
			StartCoroutine (audiokiller.killaudio ());
			yield return new WaitForSeconds (1);
			Destroy (this.gameObject);
			
			// Destroy only takes effect at frame end, so transform still gives this object's pose
			// here.
			GameObject.Instantiate (replacement, transform.position, transform.rotation);
		}
	}
}
