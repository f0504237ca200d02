using System;
using UnityEngine;

/// <summary>
/// The scene fog kept by LightFaceEffect. Each change goes straight to the shaders: _FogColor
/// carries the intensity in its alpha (as Weather.State writes it) and _FogDistance packs start,
/// end, fade start and fade end in x, y, z and w (as WeatherManager packs them). The colour and
/// the start and end distances are also given to RenderSettings.
/// </summary>
[Serializable]
public class DayAndNightManager
{
    [SerializeField] private Color _fogColor = Color.white;
    [SerializeField] private float _fogIntensity = 1.0f;
    [SerializeField] private float _fogStart = 5;
    [SerializeField] private float _fogEnd = 100;
    [SerializeField] private float _fogFadeStart = 20;
    [SerializeField] private float _fogFadeEnd = 50;

    public Color FogColor
    {
        get { return _fogColor; }
        set { _fogColor = value; UpdateFog(); }
    }

    public float FogIntensity
    {
        get { return _fogIntensity; }
        set { _fogIntensity = value; UpdateFog(); }
    }

    public float FogStart
    {
        get { return _fogStart; }
        set { _fogStart = value; UpdateFog(); }
    }

    public float FogEnd
    {
        get { return _fogEnd; }
        set { _fogEnd = value; UpdateFog(); }
    }

    public float FogFadeStart
    {
        get { return _fogFadeStart; }
        set { _fogFadeStart = value; UpdateFog(); }
    }

    public float FogFadeEnd
    {
        get { return _fogFadeEnd; }
        set { _fogFadeEnd = value; UpdateFog(); }
    }

    /// <summary>
    /// Sends the stored (serialized) values, so the scene starts with its own fog.
    /// </summary>
    public void Init()
    {
        UpdateFog();
    }

    private void UpdateFog()
    {
        Color color = _fogColor;
        color.a = _fogIntensity;
        Shader.SetGlobalColor("_FogColor", color);
        Shader.SetGlobalVector("_FogDistance", new Vector4(_fogStart, _fogEnd, _fogFadeStart, _fogFadeEnd));
        RenderSettings.fogColor = _fogColor;
        RenderSettings.fogStartDistance = _fogStart;
        RenderSettings.fogEndDistance = _fogEnd;
    }
}
