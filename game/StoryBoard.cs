/*
 * Defines a Unity component whose empty Start and Update callbacks do nothing each frame.
 */
using UnityEngine;

public class Storyboard : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
}
