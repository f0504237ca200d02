/*
 * Switches the shared materials of terrain chunks between a day lightmap set and a night lightmap
 * set, and blends between them. Each LightmapChangerData record holds one renderer's indices into
 * dayLightmaps and nightLightmaps, plus its scale-offsets. SetDayOrNight writes the current set
 * into "_LightMap1"/"_LightMapST1" and sets the sun color. BeginChange enables LIGHTMAP_CHANGE and
 * writes the opposite set into "_LightMap2"/"_LightMapST2". Percent then drives the global
 * "Percent" value and the sun color; turning StartChange off flips _isNight, which commits the
 * switch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A per-renderer record; an index of -1 means that renderer has no lightmap in that set.
/// </summary>
[Serializable]
public class LightmapChangerData
{
    public MeshRenderer renderer;
    public int dayLightmapIndex;
    public int nightLightmapIndex;
    public Vector4 dayScaleOffset;
    public Vector4 nightScaleOffset;

    public LightmapChangerData(MeshRenderer r)
    {
        renderer = r;
        dayLightmapIndex = -1;
        nightLightmapIndex = -1;
    }
}

public class LightmapChanger : MonoBehaviour
{
    private bool _startChange = false;
    /// <summary>
    /// Setting true starts the blend; setting false ends it and flips the time of day, so the blend
    /// target becomes the current set. Setting the same value again does nothing.
    /// </summary>
    public bool StartChange
    {
        get
        {
            return _startChange;
        }
        set
        {
            if (_startChange == value)
                return;

            _startChange = value;
            if (_startChange)
            {
                BeginChange();
            }
            else
            {
                OnStop();
            }
        }
    }

    private float _percent;
    public float Percent
    {
        get
        {
            return _percent;
        }
        // The blend amount, passed straight to the global "Percent" and the sun color; it has an
        // effect only while StartChange is true.
        set
        {
            _percent = value;
            SetPercent();
        }
    }

    private bool _isNight = false;
    public bool IsNight
    {
        get
        {
            return _isNight;
        }
        set
        {
            if (_isNight == value)
                return;

            _isNight = value;
            SetDayOrNight();
            
            // During a blend, the second lightmap is reloaded with the set opposite to the new
            // time of day.
            if(_startChange)
            {
                BeginChange();
            }
        }
    }

    public Texture2D[] dayLightmaps;
    public Texture2D[] nightLightmaps;

    public List<LightmapChangerData> data;
    public int hasBaked = 0;

    public Color daySunColor;
    public Color nightSunColor;

    private Light _sunLight;
    /// <summary>
    /// Finds a GameObject named "sun" once and caches its Light; each method that needs the light
    /// returns early while none is found.
    /// </summary>
    private Light SunLight
    {
        get
        {
            if (_sunLight == null)
            {
                var sun = GameObject.Find("sun");
                if (sun == null)
                {
                    return null;
                }
                _sunLight = sun.GetComponent<Light>();
            }
            return _sunLight;
        }
    }

    public void Init()
    {
        SetDayOrNight();
    }

    /// <summary>
    /// Registers a chunk and gives its shared material the lightmap for the current time of day. A
    /// chunk with no index for the current set is still registered but skips the remaining steps.
    /// </summary>
    public void AddTerrainChunk(GameObject chunkObj, int dayIndex, int nightIndex, Vector4 dayST, Vector4 nightST)
    {
        var renderer = chunkObj.GetComponent<MeshRenderer>();
        var chunkData = new LightmapChangerData(renderer);
        chunkData.dayLightmapIndex = dayIndex;
        chunkData.nightLightmapIndex = nightIndex;
        chunkData.dayScaleOffset = dayST;
        chunkData.nightScaleOffset = nightST;
        data.Add(chunkData);

        var material = renderer.sharedMaterial;
        if (_isNight)
        {
            if (chunkData.nightLightmapIndex < 0)
                return;
            // "_LightMap1", the property SetDayOrNight writes.
            material.SetTexture("_LightMap1", nightLightmaps[nightIndex]);
        }
        else
        {
            if (chunkData.dayLightmapIndex < 0)
                return;
            material.SetTexture("_LightMap1", dayLightmaps[dayIndex]);
        }

        // The renderer's own lightmap fields always take the day values, even at night.
        if (renderer != null)
        {
            renderer.lightmapIndex = chunkData.dayLightmapIndex;
            renderer.lightmapScaleOffset = chunkData.dayScaleOffset;
        }

        // If a blend is running, this material joins it, and SetPercent refreshes the blend value.
        if (_startChange)
            material.EnableKeyword("LIGHTMAP_CHANGE");

        SetPercent();
    }

    private void OnEnable()
    {
        SetDayOrNight();
    }

    private void OnStop()
    {
        Shader.DisableKeyword("LIGHTMAP_CHANGE");

        // Writing _isNight directly, rather than through IsNight, avoids that setter's BeginChange
        // call.
        _isNight = !_isNight;
        SetDayOrNight();
    }

    /// <summary>
    /// The keyword is enabled globally, but a material whose renderer has no target lightmap
    /// disables it locally and keeps its current map.
    /// </summary>
    private void BeginChange()
    {
        Shader.EnableKeyword("LIGHTMAP_CHANGE");
        if (_isNight)
        {
            for(int i = 0; i < data.Count; ++i)
            {
                var m = data[i].renderer.sharedMaterial;
                if(data[i].dayLightmapIndex < 0)
                {
                    m.DisableKeyword("LIGHTMAP_CHANGE");
                    continue;
                }
                m.SetVector("_LightMapST2", data[i].dayScaleOffset);
                m.SetTexture("_LightMap2", dayLightmaps[data[i].dayLightmapIndex]);
            }
        }
        else
        {
            for(int i = 0; i < data.Count; ++i)
            {
                var m = data[i].renderer.sharedMaterial;
				if(data[i].nightLightmapIndex < 0)
				{
					m.DisableKeyword("LIGHTMAP_CHANGE");
					continue;
				}
                m.SetVector("_LightMapST2", data[i].nightScaleOffset);
                m.SetTexture("_LightMap2", nightLightmaps[data[i].nightLightmapIndex]);
            }
        }
    }

    private void SetPercent()
    {
        if (SunLight == null || !_startChange)
            return;
        Shader.SetGlobalFloat("Percent", _percent);

        if (_isNight)
        {
            // The color blends from the current one toward the other: at night with Percent 0.25,
            // the sun is a quarter of the way from nightSunColor to daySunColor.
            SunLight.color = Color.Lerp(nightSunColor, daySunColor, _percent);
        }
        else
        {
            SunLight.color = Color.Lerp(daySunColor, nightSunColor, _percent);
        }
    }

    private void SetDayOrNight()
    {
        if (SunLight == null)
            return;

        if (_isNight)
        {
            SunLight.color = nightSunColor;
            // A global value that is 1 at night and 0 by day.
            Shader.SetGlobalFloat("_GrassLightMapIndex", 1f);
            for(int i = 0; i < data.Count; ++i)
            {
                // Edits to sharedMaterial affect every renderer that uses that material.
                var m = data[i].renderer.sharedMaterial;
                if(data[i].nightLightmapIndex >= 0)
                {
                    m.SetVector("_LightMapST1", data[i].nightScaleOffset);
                    m.SetTexture("_LightMap1", nightLightmaps[data[i].nightLightmapIndex]);
                }
            }
        }
        else
        {
            SunLight.color = daySunColor;
            Shader.SetGlobalFloat("_GrassLightMapIndex", 0f);
            for(int i = 0; i < data.Count; ++i)
            {
                var m = data[i].renderer.sharedMaterial;
                if(data[i].dayLightmapIndex >= 0)
                {
                    m.SetVector("_LightMapST1", data[i].dayScaleOffset);
                    m.SetTexture("_LightMap1", dayLightmaps[data[i].dayLightmapIndex]);
                }
            }
        }
    }

}
