using UnityEngine;
using System.Collections;

public class KillAudioSender : MonoBehaviour {

	/// <summary>
	/// Silences the scene's sounds at once by disabling every AudioSource.
	/// </summary>
	public IEnumerator killaudio () {
		foreach (AudioSource source in FindObjectsOfType<AudioSource> ()) {
			source.enabled = false;
		}
		yield break;
	}
}
