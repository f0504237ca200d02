/*
 * Switches a named scene point light on during fade-in once the density curve at the fade progress
 * is above threshold, and off during fade-out once it falls below threshold.
 */
using Weather;
using UnityEngine;

[CreateAssetMenu(menuName = "天气系统/添加组件/点光源")]
public class PointLightComp : WeatherComp
{
    public AnimationCurve RainDensityCurve = AnimationCurve.Linear(0, 0, 1, 1);

    private GameObject pointLight;

    public float threshold = 0;

    public override void OnEnter(Machine m)
    {
        // Looked up only while the cached reference is null, so a found light is reused on later
        // enters.
        if (pointLight == null)
            pointLight = GameObject.Find("terrain/light/pointLight");
    }

    public override void OnFadeIn(float percent)
    {
        float rainDensity = RainDensityCurve.Evaluate(percent);
        if (pointLight != null && rainDensity > threshold)
        {
            pointLight.SetActive(true);
        }
    }

    public override void OnFadeOut(float percent)
    {
        float rainDensity = RainDensityCurve.Evaluate(percent);
        if (pointLight != null && rainDensity < threshold)
        {
            pointLight.SetActive(false);
        }
    }

    public override void OnDuration(float percent)
    {

    }

    public override void OnExit()
    {

    }
}
