/*
 * A weather component asset for rain. OnEnter spawns the "PPRain" resource under the main camera
 * and stores its transform and shared material, which every later hook uses, so OnEnter must come
 * first. Fade-in ramps rain density, swing and smooth-add through RainDensityCurve and remembers
 * the values reached. Duration holds the final values, and fade-out scales back from the
 * remembered ones. OnExit resets the global shader values and destroys the spawned object.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "天气系统/添加组件/雨")]
public class RainComp : Weather.WeatherComp
{
    /// <summary>
    /// With this default curve, p rises to 1 at percent 0.5 and falls back to 0 at percent 1.
    /// </summary>
    public AnimationCurve RainDensityCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
    public float rainDensity = 1f;
    public float swingDensity = 1f;
    public float smoothAdd = 1.2f;

    [HideInInspector]
    private float nowRainDensity = 1f;
    [HideInInspector]
    private float nowSwingDensity = 1f;
    [HideInInspector]
    private float nowSmoothAdd = 1f;
    public Color rainColor = new Color(0.3f, 0.3f, 0.3f, 1);
    public Color rippleColor = new Color(0.3f, 0.3f, 0.3f, 1);

    private Transform rainTrans;
    private Material rainMat;

    private Camera cam;

    public override void OnEnter(Weather.Machine m)
    {
        cam = Camera.main;
        // 为了改变水波颜色,这两句需要放置在OnEnter函数里
        // 因为如果又多个雨组件调用该函数将导致颜色被重复修改
        Shader.SetGlobalColor("_RainWaterColor", rainColor);
        Shader.SetGlobalColor("_rippleColor", rippleColor);

        // isRain is 1 while rain is entered, and OnExit sets it to -1.
        Shader.SetGlobalFloat("isRain", 1);

        // The instance is parented to the camera at zero local offset, so it follows the view.
        GameObject go = Instantiate(Resources.Load("PPRain")) as GameObject;
        rainTrans = go.transform;
        rainTrans.parent = cam.transform;
        rainTrans.localPosition = Vector3.zero;
        // sharedMaterial means the SetFloat and SetColor calls change the material asset used by
        // every renderer that shares it.
        rainMat = go.GetComponent<MeshRenderer>().sharedMaterial;
        // Resets world rotation to zero, so the rain stays unrotated whatever the parent camera
        // does. It is repeated in each phase because the camera keeps moving.
        FixEuler();
    }

    public override void OnFadeIn(float percent)
    {
        float p = RainDensityCurve.Evaluate(percent);
        // For example, rainDensity 2 with p 0.5 gives density 1.
        nowRainDensity = Mathf.Lerp(0f, rainDensity, p);
        SetRainDensity(nowRainDensity);
        rainMat.SetColor("_TexColor", rainColor);

        // 雨扰动值从1过渡到swingDensity
        // 越大下雨界面动态越强烈
        nowSwingDensity = Mathf.Lerp(1, swingDensity, p);
        Shader.SetGlobalFloat("_gSwing", nowSwingDensity);
        // 屏幕UV差值坐标在xy范围持续增大,使用该值与Rain贴图混合
        // 让雨滴动起来,相当于让雨滴速度越来越大
        nowSmoothAdd = Mathf.Lerp(1f, smoothAdd, p);
        Shader.SetGlobalFloat("_RainSmoothAdd", nowSmoothAdd);

        FixEuler();
    }

    public override void OnFadeOut(float percent)
    {
        float p = RainDensityCurve.Evaluate(percent);
        // Fades from the remembered density, so a fade-out after an incomplete fade-in starts from
        // the level actually reached.
        SetRainDensity(Mathf.Lerp(0f, nowRainDensity, p));
        rainMat.SetColor("_TexColor", rainColor);

        // 雨扰动值在1与nowSwingDensity之间过渡
        float swingDensity2 = Mathf.Lerp(1f, nowSwingDensity, p);
        Shader.SetGlobalFloat("_gSwing", swingDensity2);
        // 屏幕UV差值在1与nowSmoothAdd之间过渡
        Shader.SetGlobalFloat("_RainSmoothAdd", Mathf.Lerp(1f, nowSmoothAdd, p));
        FixEuler();
    }

    public override void OnDuration(float percent)
    {
        float p = RainDensityCurve.Evaluate(percent);
        // Stores the final values so that a following OnFadeOut interpolates from them.
        nowRainDensity = rainDensity;
        SetRainDensity(rainDensity);
        rainMat.SetColor("_TexColor", rainColor);

        // 参数设置为最终状态
        nowSwingDensity = swingDensity;
        nowSmoothAdd = smoothAdd;
        Shader.SetGlobalFloat("_gSwing", swingDensity);
        Shader.SetGlobalFloat("_RainSmoothAdd", smoothAdd);

        FixEuler();
    }

    public override void OnExit()
    {
        // 雨量,扰动值,屏幕UV差值等归于初始
        Shader.SetGlobalFloat("_RainSmoothAdd", 1f);
        Shader.SetGlobalFloat("_gSwing", 1f);
        // Also resets _gWindSpeed to 1, although this class never sets it.
        Shader.SetGlobalFloat("_gWindSpeed", 1f);
        Shader.SetGlobalFloat("isRain", -1);

        // Globals are reset before this check, so they return to their defaults even if OnEnter
        // never created the object.
        if (rainTrans == null || rainMat == null) return;

        SetRainDensity(0f);
        // DestroyImmediate removes the object at once, and the references are cleared so a later
        // OnExit returns early.
        DestroyImmediate(rainTrans.gameObject);
        rainMat = null;
        rainTrans = null;
        cam = null;
    }

    /// <summary>
    /// Writes the same value to the rain material and to the global _RainDensity.
    /// </summary>
    private void SetRainDensity(float _Density)
    {
        rainMat.SetFloat("_Density", _Density);
        Shader.SetGlobalFloat("_RainDensity", _Density);
    }

    // 修正欧拉角度
    private void FixEuler()
    {
        rainTrans.eulerAngles = Vector3.zero;
    }
}
