/*
 * Blends scene lighting, skybox tint, fog and ambient light toward one of four weather presets,
 * and drives global shader floats for snow and rain. The preset arrays are indexed by weather in
 * WeatherType order, and the scene starts on entry 3. StartChangeWeather restarts a single
 * coroutine. Every 0.1 s, that coroutine advances a shared progress value by step, lets the
 * per-weather method fade snow or rain, and then moves each current value part of the way toward
 * the chosen preset. This class does not apply the current values to the scene; it reads them back
 * as each tick's starting point, so an interrupted blend carries on from where it stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SandBoxWeatherManager : MonoBehaviour
{
    /// <summary>
    /// Entry order matches the preset array indices and the switch cases in UpdateWeatherEffect,
    /// with SunDay at 3.
    /// </summary>
    public enum WeatherType
    {
        Rain,
        Snow,
        DustStorm,
        SunDay
    }

    public int weatherTypeCount;
    public float[] lightIntensityArray;
    public Color[] lightColorArray;
    public Color[] skyboxTintColorArray;
    public Color[] fogColorArray;
    public float[] fogIntensityArray;
    public float[] fogHightStartArray;
    public float[] fogHightEndArray;
    public float[] fogStartArray;
    public float[] fogEndArray;
    /// <summary>
    /// Progress added per tick; with the 0.1 s wait, 0.05 gives about twenty ticks, roughly two
    /// seconds per blend.
    /// </summary>
    public float step = 0.05f;

    public float lightIntensity;
    public Color lightColor = Color.white;
    public Color skyboxTineColor = Color.white;
    public Color fogColor = Color.white;
    public float fogIntensity;
    public float fogHighStart;
    public float fogStart;
    public Color[] environmentLightColorSkyColorArray;
    public Color[] environmentLightColorEquatorColorArray;
    public Color[] environmentLightColorGroundColorArray;
    public float[] environmentLightIntensityArray;
    public Color environmentLightSkyColor;
    public Color environmentLightEquatorColor;
    public Color environmentLightGroundColor;
    public float environmentLightIntensity;

    Coroutine coroutine;
    /// <summary>
    /// Blend progress shared with the running coroutine; StartChangeWeather resets it to 0 before
    /// each new blend.
    /// </summary>
    float percentTime = 0;

    WaitForSeconds waitforSecond;

    public float maxSnowPercent;
    /// <summary>
    /// Last snow level written by UpdateSnow; rain and sun fades start from it, and it drops to 0
    /// only when such a fade finishes.
    /// </summary>
    float snowPercent = 0f;

    public float maxRainPercent;
    float rainPercent = 0f;

    // Use this for initialization
    void Start()
    {
        InitWeather();
        waitforSecond = new WaitForSeconds(0.1f);
    }

    void InitWeather()
    {
        // With fewer than four presets, the current values keep their field defaults; only this
        // array's length is checked, so the other preset arrays must also hold index 3.
        if (lightIntensityArray.Length < 4)
            return;

        // Index 3 is SunDay, so the scene starts from the clear-weather preset without any blend.
        lightIntensity = lightIntensityArray[3];
        lightColor = lightColorArray[3];
        skyboxTineColor = skyboxTintColorArray[3];

        fogColor = fogColorArray[3];
        fogIntensity = fogIntensityArray[3];
        fogHighStart = fogHightStartArray[3];
        fogStart = fogStartArray[3];

        environmentLightSkyColor = environmentLightColorSkyColorArray[3];
        environmentLightEquatorColor = environmentLightColorEquatorColorArray[3];
        environmentLightGroundColor = environmentLightColorGroundColorArray[3];
        environmentLightIntensity = environmentLightIntensityArray[3];
    }

    public void StartChangeWeather(int index)
    {
        if (index >= lightIntensityArray.Length)
            return;
        // Stopping the old coroutine keeps two loops from writing the same fields and sharing
        // percentTime.
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        percentTime = 0;
        coroutine = StartCoroutine(UpdateWeatherEffect(index));
    }

    IEnumerator UpdateWeatherEffect(int index)
    {
        // The check comes before step is added, so the final tick always has progress above 1;
        // Mathf.Lerp clamps it to 1, and every value lands exactly on its preset.
        while (percentTime <= 1)
        {
            percentTime += step;
            var realPercent = percentTime;
            switch (index)
            {
                case 0:
                    UpdateRain(realPercent);
                    break;
                case 1:
                    UpdateSnow(realPercent);
                    break;
                case 2:
                    UpdateDustStorm(realPercent);
                    break;
                case 3:
                    UpdateSunDay(realPercent);
                    break;
            }

            // Each tick lerps from the current value, not from the blend's start, with a growing
            // fraction, so the approach speeds up; for example, intensity 1 toward 0 becomes 0.95
            // at 0.05, then 0.855 at 0.1. Colors blend per channel, and alpha is left as it was.
            lightIntensity = Mathf.Lerp(lightIntensity, lightIntensityArray[index], realPercent);
            lightColor.r = Mathf.Lerp(lightColor.r, lightColorArray[index].r, realPercent);
            lightColor.g = Mathf.Lerp(lightColor.g, lightColorArray[index].g, realPercent);
            lightColor.b = Mathf.Lerp(lightColor.b, lightColorArray[index].b, realPercent);

            skyboxTineColor.r = Mathf.Lerp(skyboxTineColor.r, skyboxTintColorArray[index].r, realPercent);
            skyboxTineColor.g = Mathf.Lerp(skyboxTineColor.g, skyboxTintColorArray[index].g, realPercent);
            skyboxTineColor.b = Mathf.Lerp(skyboxTineColor.b, skyboxTintColorArray[index].b, realPercent);

            fogColor.r = Mathf.Lerp(fogColor.r, fogColorArray[index].r, realPercent);
            fogColor.g = Mathf.Lerp(fogColor.g, fogColorArray[index].g, realPercent);
            fogColor.b = Mathf.Lerp(fogColor.b, fogColorArray[index].b, realPercent);

            fogIntensity = Mathf.Lerp(fogIntensity, fogIntensityArray[index], realPercent);
            fogHighStart = Mathf.Lerp(fogHighStart, fogHightStartArray[index], realPercent);
            fogStart = Mathf.Lerp(fogStart, fogStartArray[index], realPercent);

            environmentLightSkyColor = DayofTimeManager.LerpColor(environmentLightSkyColor, environmentLightColorSkyColorArray[index], realPercent);
            environmentLightEquatorColor = DayofTimeManager.LerpColor(environmentLightEquatorColor, environmentLightColorEquatorColorArray[index], realPercent);
            environmentLightGroundColor = DayofTimeManager.LerpColor(environmentLightGroundColor, environmentLightColorGroundColorArray[index], realPercent);
            environmentLightIntensity = Mathf.Lerp(environmentLightIntensity, environmentLightIntensityArray[index], realPercent);
            yield return waitforSecond;
        }
    }

    void UpdateSnow(float realPercent)
    {
        // Progress is clamped to 1, so the last tick stores exactly maxSnowPercent.
        snowPercent = Mathf.Lerp(0f, maxSnowPercent, realPercent);
        Shader.SetGlobalFloat("_SnowPercent", snowPercent);
    }

    void UpdateRain(float realPercent)
    {
        // snowPercent is only cleared once the fade completes, so each pass fades from the stored
        // peak toward 0 rather than compounding.
        if (snowPercent >= 0.01f)
        {

            var newSnowPercent = Mathf.Lerp(snowPercent, 0, realPercent);
            Shader.SetGlobalFloat("_SnowPercent", newSnowPercent);
            if (realPercent >= 1f)
                snowPercent = 0f;
        }
        // No rain sends 1, and a finished rain blend sends 1 plus maxRainPercent.
        rainPercent = Mathf.Lerp(0f, maxRainPercent, realPercent);
        Shader.SetGlobalFloat("_RainSmoothAdd", 1 + rainPercent);
    }

    void UpdateDustStorm(float realPercent)
    {

    }

    void UpdateSunDay(float realPercent)
    {
        // Levels below 0.01 skip the fade, and no shader value is written for them.
        if (snowPercent >= 0.01f)
        {
            var newSnowPercent = Mathf.Lerp(snowPercent, 0, realPercent);
            Shader.SetGlobalFloat("_SnowPercent", newSnowPercent);
            if (realPercent >= 1f)
                snowPercent = 0f;
        }

        if (rainPercent >= 0.01f)
        {
            var newrainPercent = Mathf.Lerp(rainPercent, 0, realPercent);
            Shader.SetGlobalFloat("_RainSmoothAdd", 1 + newrainPercent);
            if (realPercent >= 1f)
                rainPercent = 0f;
        }
    }

}
