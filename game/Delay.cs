/*
 * Hides the object tree at start, shows it after delayTime seconds; Restart repeats this only
 * after that.
 */
using UnityEngine;

public class Delay : MonoBehaviour
{
	public float delayTime = 1;
	bool mIsFirst = true;

	void Start()
	{
		gameObject.SetActiveRecursively( false );
		Invoke( "DelayFunc", delayTime );
	}

	void DelayFunc()
	{
		gameObject.SetActiveRecursively( true );
		mIsFirst = false;
	}

	public void Restart() {
		if( !mIsFirst )
			Start();
	}
}
