/*
 * Moves a rain-splash object to a random spot just below the look-at target every 0.75 to 0.85
 * seconds, with a random yaw. The target is looked up once, one second after Start. Until then the
 * timer still resets but nothing moves.
 */
using UnityEngine;

public class rainSplash : MonoBehaviour {
	private float spaceTime = 0.8f;
	private float lastTime = 0;
	private Transform tar;
	private LightFaceEffect mLFE;
	void Start () {
		Invoke("Init",1);
	}
	
	private void Init(){
		LightFaceEffect lfe = FindObjectOfType<LightFaceEffect>();
		if (lfe!=null) {
			tar = lfe.LookAtTarget;
		}
	}
	
	void Update () {
		lastTime+=Time.deltaTime;
		if(lastTime>spaceTime){
			// The int overloads of Random.Range exclude the maximum, so x and z are -1 or 0, and r
			// is a whole number from -90 to 89.
			float x = Random.Range(-1,1);
			float z = Random.Range(-1,1);
			float r = Random.Range(-90,90);
			if(tar != null){
				transform.position = new Vector3(tar.position.x+x,tar.position.y-1.0f,tar.position.z+z);
				transform.rotation = Quaternion.Euler(0,r,0);
			}
			lastTime = 0;
			spaceTime = Random.Range(0.75f,0.85f);
		}
	}
}
