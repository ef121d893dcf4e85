/*
 * Plays collapse sounds when a collider tagged Pillars enters the trigger, using up to eight sound
 * slots so overlapping entries play on separate sources. Each entry takes the first free slot,
 * enables its AudioSource for seven seconds, then frees it again. For example, three entries
 * within seven seconds use slots one, two and three, and a fourth after slot one frees reuses it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class collapseaudio : MonoBehaviour
{
	/// <summary>
	/// Objects whose AudioSource is turned on and off; the slot number matches the busy flag of the
	/// same number.
	/// </summary>
	public GameObject collapseaudio1;	
	public GameObject collapseaudio2;
	public GameObject collapseaudio3;
	public GameObject collapseaudio4;
	public GameObject collapseaudio5;
	public GameObject collapseaudio6;
	public GameObject collapseaudio7;
	public GameObject collapseaudio8;
	/// <summary>
	/// Busy flags, one per slot: true while that slot's sound is enabled, and cleared after its
	/// seven-second wait.
	/// </summary>
	public bool swat1;
	public bool swat2;
	public bool swat3;
	public bool swat4;
	public bool swat5;
	public bool swat6;
	public bool swat7;
	public bool swat8;

	public IEnumerator OnTriggerEnter (Collider other)
	{
		// Without braces this tag test guards the whole else-if chain below, so other tags do
		// nothing.
		if (other.tag == "Pillars")

			if (swat1 == false)

		{
				swat1 = true;
			collapseaudio1.GetComponent <AudioSource> ().enabled = true;
			yield return new WaitForSeconds (7);
			collapseaudio1.GetComponent <AudioSource> ().enabled = false;
			swat1 = false;
			}

			else if (swat1 && swat2 == false)
			{
				swat2 = true;	
			collapseaudio2.GetComponent <AudioSource> ().enabled = true;
			yield return new WaitForSeconds (7);
			collapseaudio2.GetComponent <AudioSource> ().enabled = false;
			swat2 = false;
			}

			else if (swat2 && swat3 == false)
			{
					swat3 = true;	
					collapseaudio3.GetComponent <AudioSource> ().enabled = true;
					yield return new WaitForSeconds (7);
					collapseaudio3.GetComponent <AudioSource> ().enabled = false;
					swat3 = false;
			}
			else if (swat3 && swat4 == false) {
					swat4 = true;

					collapseaudio4.GetComponent <AudioSource> ().enabled = true;
					yield return new WaitForSeconds (7);
					collapseaudio4.GetComponent <AudioSource> ().enabled = false;
					swat4 = false;
				}

			else if (swat4 && swat5 == false)
			{
					swat5 = true;	
					collapseaudio5.GetComponent <AudioSource> ().enabled = true;
					yield return new WaitForSeconds (7);
					collapseaudio5.GetComponent <AudioSource> ().enabled = false;
					swat5 = false;
			}
			else if (swat5 && swat6 == false)
			{
					swat6 = true;
					collapseaudio6.GetComponent <AudioSource> ().enabled = true;
					yield return new WaitForSeconds (7);
					collapseaudio6.GetComponent <AudioSource> ().enabled = false;
					swat6 = false;
			}
			else if (swat6 && swat7 == false)
			{
				swat7 = true;
				collapseaudio7.GetComponent <AudioSource> ().enabled = true;
				yield return new WaitForSeconds (7);
				collapseaudio7.GetComponent <AudioSource> ().enabled = false;
				swat7 = false;
			}
			else if (swat7)
			{
				swat8 = true;
				collapseaudio8.GetComponent <AudioSource> ().enabled = true;
				yield return new WaitForSeconds (7);
				collapseaudio8.GetComponent <AudioSource> ().enabled = false;
				swat8 = false;
			}
			else if (swat8)
			{
				swat1 = true;
				collapseaudio8.GetComponent <AudioSource> ().enabled = true;
				yield return new WaitForSeconds (7);
				collapseaudio8.GetComponent <AudioSource> ().enabled = false;
				swat1 = false;
			}

	}
}
