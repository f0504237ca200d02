using UnityEngine;

public class ModifyRenderQueue : MonoBehaviour {

    public int renderqueue = 100;
	void Start ()
    {
	}
	// Update is called once per frame
	void Update ()
    {
	
	}
}
