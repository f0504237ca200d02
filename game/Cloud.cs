/*
 * Drifts an object along a fixed direction at constant speed and periodically teleports it back
 * near a target. Each cycle starts 20 units behind the target along the normalized direction, plus
 * a random 1–20 unit offset in x and z. With speed 5 and timeLength 10, the object moves 50 units
 * per cycle before resetting.
 */
using System;
using System.Reflection;
using UnityEngine;

[AddComponentMenu("RALRATRO/Cloud")]
[Obfuscation(Exclude = true)]
public class Cloud : MonoBehaviour
{
    public Transform mTarget;
    public Vector3 dir = Vector3.one;

    private Vector3 startPos = Vector3.zero;

    public float speed = 5f;
    public float timeLength = 10;
    private float time = 0;
    private Transform selfTrans;
	// Use this for initialization
	void Start ()
	{
	    selfTrans = transform;
        FindStartPos();
	}
	
	// Update is called once per frame
	void Update ()
	{
	    time -= Time.deltaTime;
        // With no target, FindStartPos returns without resetting the timer, so this check fires
        // every frame and the object keeps drifting.
        if (time <= 0)
        {
            FindStartPos();
        }
        selfTrans.position = selfTrans.position + speed*dir*Time.deltaTime;
	}

    void FindStartPos()
    {
        if (mTarget == null) return;
        dir.Normalize();
        startPos = mTarget.position - dir*20;
        startPos.x += UnityEngine.Random.Range(1f, 20f);
        startPos.z += UnityEngine.Random.Range(1f, 20f);
        gameObject.transform.position = startPos;
        time = timeLength;
    }
}
