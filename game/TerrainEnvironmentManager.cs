/*
 * Cross-fades the skybox material between two cubemaps and blends fog settings between two presets
 * over a set time. StartChangeSkyBox loads both cubemaps into the skybox material and starts one
 * coroutine. That coroutine raises _Blend and interpolates each terrainFog value from the preIndex
 * preset to the index preset. EndChangeSkyBox then leaves only the target cubemap set. This class
 * writes the terrainFog values but does not apply them to the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TerrainEnvironmentManager : MonoBehaviour
{

    public float time;
    public float step;
    public Cubemap[] skyBoxArray;

    public Color[] fogColor;
    public float[] fogIntensity;
    public float[] fogHeightStart;
    public float[] fogHeightEnd;
    public float[] fogStart;
    public float[] fogEnd;

    public int totalCount = -1;
    Coroutine coroutine;
    float percent = 0;

    public Color terrainFogColor;
    public float terrainFogIntensity;
    public float terrainFogHeightStart;
    public float terrainFogHeightEnd;
    public float terrainFogStart;
    public float terrainFogEnd;

    WaitForSeconds waitforSecond;
    // Use this for initialization
    void Start()
    {
        // The same step is both the wait in seconds and the progress added per tick, so a blend
        // lasts about time seconds; for example, time 2 and step 0.1 give about twenty ticks.
        waitforSecond = new WaitForSeconds(step);
    }
    public void StartChangeSkyBox(int preIndex, int index)
    {
        // Only index is checked against the cubemap count; preIndex must also be a valid index
        // into every preset array.
        if (index < skyBoxArray.Length)
        {
            if (coroutine != null)
            {
                StopCoroutine(coroutine);
            }
            RenderSettings.skybox.SetTexture("_SkyBoxTex", skyBoxArray[preIndex]);
            RenderSettings.skybox.SetTexture("_SkyBoxTex1", skyBoxArray[index]);
            RenderSettings.skybox.SetFloat("_isChange", -0.5f);
            // Restarting resets progress, and fog starts again from the preIndex preset rather
            // than from a half-finished blend.
            percent = 0;
            coroutine = StartCoroutine(BlendSkyBox(index, preIndex));
        }
    }

    void EndChangeSkyBox(int index)
    {
        if (index < skyBoxArray.Length)
        {
            RenderSettings.skybox.SetTexture("_SkyBoxTex", skyBoxArray[index]);
            RenderSettings.skybox.SetFloat("_isChange", 0.5f);
        }
    }

    IEnumerator BlendSkyBox(int index, int preIndex)
    {
        while (percent <= time)
        {
            percent += step;
            // The last tick exceeds 1 because the check comes before the increment; Mathf.Lerp
            // clamps it, so fog ends exactly on the target preset.
            var realPercent = percent / time;

            RenderSettings.skybox.SetFloat("_Blend", realPercent);
            terrainFogIntensity = Mathf.Lerp(fogIntensity[preIndex], fogIntensity[index], realPercent);
            terrainFogStart = Mathf.Lerp(fogStart[preIndex], fogStart[index], realPercent);
            terrainFogEnd = Mathf.Lerp(fogEnd[preIndex], fogEnd[index], realPercent);
            terrainFogHeightStart = Mathf.Lerp(fogHeightStart[preIndex], fogHeightStart[index], realPercent);
            terrainFogHeightEnd = Mathf.Lerp(fogHeightEnd[preIndex], fogHeightEnd[index], realPercent);

            terrainFogColor.r = Mathf.Lerp(fogColor[preIndex].r, fogColor[index].r, realPercent);
            terrainFogColor.g = Mathf.Lerp(fogColor[preIndex].g, fogColor[index].g, realPercent);
            terrainFogColor.b = Mathf.Lerp(fogColor[preIndex].b, fogColor[index].b, realPercent);
            yield return waitforSecond;
        }
        EndChangeSkyBox(index);
    }

}
