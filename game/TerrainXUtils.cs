/*
 * Static helpers for two features. Screenshots are taken through a ScreenShot component kept on
 * the UI camera. Actor materials are hidden or restored by switching their render queue and a
 * blend value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TerrainXUtils
{
    public static bool IsNotDynamicLoad = true;
    public static bool IsRelease = false;

    public static bool IsEditorProject = true;
    private static GameObject _uiCam;
    /// <summary>
    /// The lookup is cached and repeated only while the cached object is missing or destroyed.
    /// </summary>
    private static GameObject UICam
    {
        get
        {
            if (_uiCam == null)
            {
                _uiCam = GameObject.Find("UICamera");
            }
            return _uiCam;
        }
    }

    public static void ScreenShotWithUI(Action<Texture2D> callback,string key, float rate = 1f)
    {
        if (UICam == null)
            return;
        var script = UICam.GetComponent<ScreenShot>();
        if (script == null) script = UICam.AddComponent<ScreenShot>();
        if (script._delegateList == null)
            script._delegateList = new Dictionary<string, Action<Texture2D>>();
        // Duplicate keys are ignored, so the first callback registered under a key stays.
        if (script._delegateList.ContainsKey(key))
            return;
        script._delegateList.Add(key,callback);
        // Out-of-range rates fall back to full size: with rate 0.5 on a 1920×1080 screen the
        // capture is 960×540, while rate 2 or 0 gives 1920×1080. The size is shared, so the latest
        // registration sets it for every key.
        if (rate > 1)
            rate = 1f;
        if (rate <= 0)
            rate = 1f;
        script.size = new Vector2(Screen.width*rate, Screen.height*rate);
    }

    public static void ScreenShotWithUIDestroy(string key)
    {
        if (UICam == null)
            return;
        var script = UICam.GetComponent<ScreenShot>();
        if (script == null)
            return;
        if (script._delegateList == null)
            return;
        if (!script._delegateList.ContainsKey(key))
        {
            return;
        }
        script._delegateList.Remove(key);
        // Removing the last key destroys the component, which stops per-frame capture.
        if (script._delegateList.Count == 0)
        {
            GameObject.DestroyImmediate(script);
        }
    }

    /// <summary>
    /// Returns true only for the two named shaders. Hiding moves a material to queue 3010, past
    /// Unity's 3000 transparent queue, with _BlendFactorY set to 1. Showing restores queue 2000 or
    /// 2060 with _BlendFactorY set to 0.
    /// </summary>
    public static bool Lurk(Material mat, bool hide)
    {
        if (mat == null) return false;
        if (mat.shader == null) return false;
        if (mat.shader.name == "GOE/PBRHero")
        {
            if (hide)
            {
                mat.renderQueue = 3010;
                mat.SetFloat("_BlendFactorY", 1f);
            }
            else
            {
                mat.renderQueue = 2000;
                mat.SetFloat("_BlendFactorY", 0f);
            }
            return true;
        }
        else if (mat.shader.name == "GOE/PBRHair")
        {
            if (hide)
            {
                mat.renderQueue = 3010;
                mat.SetFloat("_BlendFactorY", 1f);
            }
            else
            {
                mat.renderQueue = 2060;
                mat.SetFloat("_BlendFactorY", 0f);
            }
            return true;
        }
        return false;
    }

    public static void Lurk(GameObject actor, bool hide)
    {
        if (actor == null) return;
        Renderer[] rs = actor.GetComponentsInChildren<Renderer>();
        if (rs == null) return;
        for (int i = 0; i < rs.Length; ++i)
        {
            // Shared materials are changed, so other objects using them are affected too.
            Lurk(rs[i].sharedMaterial, hide);
        }
    }
}
