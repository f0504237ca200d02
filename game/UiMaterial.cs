using UnityEngine;

/// <summary>
/// Only holds materials that other components read. It does no work itself.
/// </summary>
public class UiMaterial : MonoBehaviour {

    public Material[] MaterialArr;
	// Use this for initialization
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
