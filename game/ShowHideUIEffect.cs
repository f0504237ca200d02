/*
 * Plays a timed show or hide transition on a UI Image's material, using textures delivered through
 * TerrainXUtils.ScreenShotWithUI. ShowUI or HideUI sets the HIDE_UI keyword and stamps the start
 * time. It then requests textures with Call as the callback. Call puts each texture into _MainTex
 * and, once _TotalTime seconds have passed, releases the request under the same key string.
 */
using TerrainX;
using UnityEngine;

public class ShowHideUIEffect : MonoBehaviour {

    private Material mat;

    /// <summary>
    /// The previous texture is destroyed before the new one is kept, so only the latest is held.
    /// The time check comes after assignment, so the final texture stays on the material.
    /// </summary>
    void Call(Texture2D tex)
    {
        if (temp != null)
        {
            DestroyImmediate(temp);
        }
        temp = tex;
        mat.SetTexture("_MainTex", tex);
        if (Time.timeSinceLevelLoad - _startTime > _time)
        {
            Stop();
            return;
        }
    }

    System.Action<Texture2D> CallBack;
    Texture2D temp;
    void Start()
    {
        CallBack += Call;
        // The material is read here, so SetTime, ShowUI and HideUI must not run before Start.
        mat = GetComponent<UnityEngine.UI.Image>().material;
        _time = mat.GetFloat("_TotalTime");
    }

    float _time;
    float _startTime;

    public void SetTime(float time)
    {
        _time = time;
        mat.SetFloat("_TotalTime", time);
    }

    public void ShowUI()
    {
        mat.DisableKeyword("HIDE_UI");
        Resume();
    }

    public void HideUI()
    {
        mat.EnableKeyword("HIDE_UI");
        Resume();
    }

    void Stop()
    {
        TerrainXUtils.ScreenShotWithUIDestroy("0xffffeeee");
    }

    void Resume()
    {
        mat.SetFloat("_CurrentTime", Time.timeSinceLevelLoad);
        _startTime = Time.timeSinceLevelLoad;
        TerrainXUtils.ScreenShotWithUI(CallBack, "0xffffeeee", 1f);
    }

    void OnDestory()
    {
        TerrainXUtils.ScreenShotWithUIDestroy("0xffffeeee");
    }

    /// <summary>
    /// Disabling releases the request under the shared key. Re-enabling does not restart it until
    /// ShowUI or HideUI is called.
    /// </summary>
    void OnDisable()
    {
        TerrainXUtils.ScreenShotWithUIDestroy("0xffffeeee");
    }
}
