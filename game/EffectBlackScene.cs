/*
 * Darkens the scene in three ways: it lowers LightFaceEffect's global brightness, sets the global
 * shader float _SceneDarkness, and enables the ENABLE_SCENEDARK keyword on every material under
 * the given objects; doLight undoes all three. SceneBlack runs a timed darkening through the
 * _SceneBlack coroutine and raises OnBlackScreenFinished when it ends. Pause and Resume stop and
 * restart that timer with the remaining time, while SetDark and SetLight darken and restore
 * without a timer. mMaterialList records each material touched so that doLight can clear the
 * keyword.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectBlackScene : MonoBehaviour
{

	private LightFaceEffect mLightFaceEffect;

    /// <summary>
    /// 黑屏结束的预期时间。即编辑器指定的黑屏时间，真实情况受FPS等原因可能降低。
    /// </summary>
    private float expectedEndTime;

    /// <summary>
    /// Seconds left when Pause stopped a running darkening; Resume restarts with this value and
    /// zeroes it, and 0 means there is nothing to resume.
    /// </summary>
    private float pauseRemainingTime;

	public Action OnBlackScreenFinished;

	private List<GameObject> mLightObjArray = new List<GameObject>();

	private List<Material> mMaterialList = new List<Material>();

	// Use this for initialization
	void Awake()
	{
		mLightFaceEffect = FindObjectOfType<LightFaceEffect>() as LightFaceEffect;
	}

	//精确黑屏，渐变时间和动作时间相同
	public void SceneBlack(float time, GameObject[] ObjArray)
	{
		if (mLightFaceEffect == null)
		{
			mLightFaceEffect = FindObjectOfType<LightFaceEffect>() as LightFaceEffect;
            if (mLightFaceEffect == null)
            {
                return;
            }
		}

		// Restoring first clears the previous objects, so only this call's objects are darkened.
		doLight();

        float curTime = Time.time;

        mLightObjArray.AddRange(ObjArray);
        // Overlapping calls keep the later end: with expectedEndTime 10 and the current time 8, a
        // 1-second call still runs 2 seconds, while a 5-second call runs 5.
        if (curTime + time > this.expectedEndTime)
        {
            StopAllCoroutines();
            StartCoroutine(_SceneBlack(time));
        }
        else
        {
            StopAllCoroutines();
            StartCoroutine(_SceneBlack(this.expectedEndTime - curTime));
        }
	}

    public void Pause()
    {
        float curTime = Time.time;
        if (curTime < this.expectedEndTime)
        {
            // The darkness stays in place while paused.
            this.pauseRemainingTime = this.expectedEndTime - curTime;
            StopAllCoroutines();
        }
    }

    public void Resume()
    {
        if (this.pauseRemainingTime > 0)
        {
            StartCoroutine(_SceneBlack(this.pauseRemainingTime));
            this.pauseRemainingTime = 0;
        }
    }

	IEnumerator _SceneBlack(float time)
	{
		this.expectedEndTime = Time.time + time;
		doDark(0.05f);
		yield return new WaitForSeconds(time);

		doLight();
        if (OnBlackScreenFinished != null)
        {
            OnBlackScreenFinished();
        }
        yield return null;
	}

    public void SetDark(float fBrightness, GameObject[] ObjArray)
    {
        if (mLightFaceEffect == null)
        {
            mLightFaceEffect = FindObjectOfType<LightFaceEffect>() as LightFaceEffect;
            if (mLightFaceEffect == null)
            {
                return;
            }
        }

        mLightObjArray.AddRange(ObjArray);
        doDark(fBrightness);
    }

    public void SetLight()
    {
        doLight();
    }

	private void doDark(float fBrightness)
	{
		if (mLightFaceEffect != null)
		{
			mLightFaceEffect.GlobalBrightness = fBrightness;
			Shader.SetGlobalFloat("_SceneDarkness", 30);
		}

		if (mLightObjArray == null)
		{
			return;
		}

        for (int i = 0; i < mLightObjArray.Count; i++)
        {
            Renderer[] renList = mLightObjArray[i].gameObject.GetComponentsInChildren<Renderer>();
            for (int rend = 0, rendLen = renList.Length; rend < rendLen; rend++)
            {
                // Renderer.materials returns this renderer's own material instances, so the
                // keyword is set per renderer.
                for (int matl = 0, matlLen = renList[rend].materials.Length; matl < matlLen; matl++)
                {
                    Material mat = renList[rend].materials[matl];
                    mMaterialList.Add(mat);
                    mat.EnableKeyword("ENABLE_SCENEDARK");
                }
            }
        }
	}

	private void doLight()
	{
		if (mLightFaceEffect != null)
		{
			mLightFaceEffect.GlobalBrightness = 1.0f;
			Shader.SetGlobalFloat("_SceneDarkness", 0);
		}

		for (int i = 0; i < mMaterialList.Count; i++)
		{
			mMaterialList[i].DisableKeyword("ENABLE_SCENEDARK");
		}
		mMaterialList.Clear();

        mLightObjArray.Clear();
	}
}
