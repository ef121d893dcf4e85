/*
 * A serializable entry that holds only a name string.
 */
using UnityEngine;

[System.Serializable]
public class TileB {
	public string name ;
}
