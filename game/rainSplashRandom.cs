/*
 * Every 0.75 to 0.85 seconds, moves a rain-splash object to a random whole-unit offset from -5 to
 * 4 around the look-at target, one unit below it. It also gives the object a random yaw and a
 * uniform scale of 0.9 to 1.0. The target is searched for on each tick until one is found.
 */
using UnityEngine;

public class rainSplashRandom : MonoBehaviour {
	private float spaceTime = 0.8f;
	private float lastTime = 0;
	private Transform tar;
	void Start () {
		
	}
	
	void Update () {
		lastTime+=Time.deltaTime;
		if(lastTime>spaceTime){
			int x = Random.Range(-5,5);
			int z = Random.Range(-5,5);
			float r = Random.Range(-90,90);
			float s = Random.Range(0.9f,1.0f);
			if(tar == null){
				LightFaceEffect lfe = FindObjectOfType<LightFaceEffect>();
				if (lfe!=null) {
					tar = lfe.LookAtTarget;
				}
			}
			if(tar != null){
				transform.position = new Vector3(tar.position.x+x,tar.position.y-1.0f,tar.position.z+z);
				transform.rotation = Quaternion.Euler(0,r,0);
				transform.localScale = new Vector3(s,s,s);
			}
			lastTime = 0;
			spaceTime = Random.Range(0.75f,0.85f);
		}
	}
}
