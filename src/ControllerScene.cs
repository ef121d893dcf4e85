/*
 * Serializable pair of a display label and a scene name.
 */
using UnityEngine;

[System.Serializable]
public class ControllerScene {
	public string label ;
	public string controlScene ;
}
