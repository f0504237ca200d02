/*
 * Tracks whether the required MeshRenderer is seen by any camera, exposing this as Visible and
 * reporting each change to CamVisibleCallBack.
 */
using System;
using UnityEngine;
using CALTATRA;

[RequireComponent(typeof(MeshRenderer))]
public class UIAutoVisible : MonoBehaviour {

    bool _visible;
    public Action<bool> CamVisibleCallBack;
    public bool Visible
    {
        get { return _visible; }
    }


    void OnBecameVisible()
    {
        _visible = true;
        
        if(CamVisibleCallBack != null)
            CamVisibleCallBack(_visible);
    }

    void OnBecameInvisible()
    {
        _visible = false;
        if(CamVisibleCallBack != null)
            CamVisibleCallBack(_visible);
    }
    /// <summary>
    /// Clears the flag without invoking the callback, so listeners are not told about this change.
    /// </summary>
    void OnDisable()
    {
        _visible = false;
    }
}
