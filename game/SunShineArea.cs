/*
 * Fades SunShine bloom in when a target comes within a radius of this object and fades it out when
 * the target leaves. Check runs every 0.1 seconds after a 1 second delay and detects entering or
 * leaving. Update ramps the bloom in over timeLong, and the FadeOut coroutine ramps it down over
 * roughly one second.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[AddComponentMenu("RALRATRO/SunShineArea")]
[Obfuscation(Exclude = true)]
public class SunShineArea : MonoBehaviour
{
    public Transform target;
    public float radius = 1;
    public float timeLong = 1;

    private Transform self;
    private LightFaceEffect lightFace;
    private SunShine sunShine;
    private bool IsInArea = false;

    float curTime = -1;

    public float sunFactor = 1;
    float curSunFactor;
    float fadeoutTime = 1;
	// Use this for initialization
	void Start ()
	{
	    self = transform;
        lightFace = FindObjectOfType(typeof(LightFaceEffect)) as LightFaceEffect;
        sunShine = FindObjectOfType(typeof(SunShine)) as SunShine;
	    InvokeRepeating("Check",1, 0.1f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (sunShine == null) return;
        if (curTime > 0)
	    {
	        curTime -= Time.deltaTime;
	        // The lerp parameter falls from 1 to 0 as curTime runs down, so the bloom rises from 0
	        // to sunFactor. With timeLong 1 and 0.25 seconds remaining, it is 0.75 of sunFactor.
	        curSunFactor = Mathf.Lerp(sunFactor,0, curTime/timeLong);
	        sunShine.BloomScale = curSunFactor;
	    }
	}

    void Check()
    {
        if (target == null || lightFace == null || sunShine == null) return;
        if (InArea())
        {
            // Entering only restarts the ramp on the transition, so staying inside does not
            // restart it.
            if (!IsInArea)
            {
                IsInArea = true;
                curTime = timeLong;
                return;
            }
        }
        else
        {
            if (IsInArea)
            {
                // FadeOut starts from curSunFactor, the last value the ramp reached.
                fadeoutTime = 1;
                StartCoroutine(FadeOut());
            }
            IsInArea = false;
            curTime = -1;
        }
    }

    public bool InArea()
    {
        if (self == null || target == null)
            return false;

        if (Vector3.Distance(self.position, target.position) < radius)
        {
            return true;
        }

        return false;
    }

    void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.green;
		
		Gizmos.DrawSphere(transform.position,radius);
	}
	
	
	void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, "Dog23.png");
	}


    /// <summary>
    /// About 34 steps of 0.03 seconds lower the factor from 1 toward 0. Lerp clamps its parameter,
    /// so the last step sets the bloom to exactly 0.
    /// </summary>
    IEnumerator FadeOut()
    {
        while (fadeoutTime > 0)
        {
            fadeoutTime -= 0.03f;
            sunShine.BloomScale = Mathf.Lerp(0, curSunFactor, fadeoutTime);
            yield return new WaitForSeconds(0.03f);
        }

        yield return null;
    }
}
