/*
 * Hides its GameObject once the longest duration among its child particle systems, inactive ones
 * included, has counted down; ResetLifeTime restarts the countdown.
 */
using UnityEngine;


[ExecuteInEditMode]
public class EffectAutoHide : MonoBehaviour
{
	public float mLifeTime;
	
	public float mLeftLifeTime;

	public EffectAutoHide()
	{

	}

	public void ResetLifeTime()
	{
		mLeftLifeTime = mLifeTime;
	}
	// Use this for initialization
	void Start () {
		
		ParticleSystem[] ps = this.gameObject.GetComponentsInChildren<ParticleSystem>(true);

		mLifeTime = 0;

		// With no particle systems, mLeftLifeTime keeps its previous value and still counts down.
		if ((ps == null) || (ps.Length <= 0))
			return;

		for(int i = 0; i < ps.Length; i++)
		{
			if (mLifeTime < ps[i].duration)
				mLifeTime = ps[i].duration;
		}

		mLeftLifeTime = mLifeTime;
	}
	
	// Update is called once per frame
	void Update () {
		mLeftLifeTime -= Time.deltaTime;

		if (mLeftLifeTime <= 0)
			this.gameObject.SetActive(false);
	}
}
