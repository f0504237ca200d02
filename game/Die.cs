using UnityEngine;

public class Die : MonoBehaviour {
	private float alpha;

	/// <summary>
	/// Unity calls this once, before the first Update.
	/// </summary>
	void Start () {
		alpha = 1.0f;
		SetColor(alpha);
	}
	
	/// <summary>
	/// The parameter hides the field, so alpha here means the argument.
	/// </summary>
	void SetColor (float alpha) {
	}
	
	public void ResetColor () {
	}

	// Update is called once per frame
	void Update () {
	
	}
}
