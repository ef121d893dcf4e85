/*
 * score goes up by one each time AddScore runs as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Scorer : MonoBehaviour {

	public int score ;

	public IEnumerator AddScore () {
		score++;
		yield break;
	}
}
