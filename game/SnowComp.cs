/*
 * A weather component asset for snow. OnEnter spawns the "PASnow" particle object in front of the
 * main camera, and every later hook uses it, so OnEnter must come first. Fade-in scales particle
 * density and the global ground-snow values through snowIntensityCurve and remembers the density
 * reached. Duration holds the full values, and fade-out scales down again. OnExit zeroes density,
 * destroys the object and resets the globals.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "天气系统/添加组件/雪")]
public class SnowComp : Weather.WeatherComp
{
    /// <summary>
    /// With this default curve, p peaks at 1 at percent 0.5 and returns to 0 at percent 1.
    /// </summary>
    public AnimationCurve snowIntensityCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));

    public Color snowColor = Color.white;

    public float snowIntensity = 1f;

    public Vector3 windForce = new Vector3(0, -2, 0);

    public Vector2 snowSize = new Vector2(0.2f, 0.2f);

    [Range(0f, 1f)]
    public float SnowDitchVal = 1f;
    /// <summary>
    /// Density reached in fade-in or duration. Fade-out starts from it.
    /// </summary>
    private float nowSnowIntensity;

    private Transform snowTrans;

    private Camera cam;

    SimpleParticle snowPart;

    public override void OnEnter(Weather.Machine m)
    {
        GameObject go = Instantiate(Resources.Load("PASnow")) as GameObject;
        snowPart = go.GetComponent<SimpleParticle>();
        cam = Camera.main;
        snowTrans = go.transform;
        snowTrans.parent = cam.transform;
        // Places the emitter along the camera's forward axis so its field spans the view.
        float distance = GetCamFrontZ(cam, snowPart);
        snowTrans.localPosition = new Vector3(0, 0, distance);
        snowTrans.localScale = Vector3.one;

        snowPart.Force = windForce;
        snowPart.Color = snowColor;
        snowPart.ParticleSize = snowSize;

        // Ground snow starts at zero on entry, so fade-in builds it up from none.
        Shader.SetGlobalFloat("_SnowDitchVal", 0);
        Shader.SetGlobalFloat("_SnowCurve", 0);
    }
    public override void OnFadeIn(float percent)
    {
        float p = snowIntensityCurve.Evaluate(percent);
        // For example, snowIntensity 1 with p 0.5 gives a ParticleCountMask of 0.5.
        nowSnowIntensity = Mathf.Lerp(0f, snowIntensity, p);
        SetSnowDensity(nowSnowIntensity);
        //设置粒子的颜色和发射范围。
        snowPart.Color = snowColor;
        snowPart.ParticleSize = snowSize;
        //设置地面积雪材质参数。

        Shader.SetGlobalColor("_SnowColor", snowColor);
        Shader.SetGlobalFloat("_SnowDitchVal", Mathf.Lerp(0f, SnowDitchVal, p));
        Shader.SetGlobalFloat("_SnowCurve", Mathf.Lerp(0f, 1, p));
    }

    public override void OnFadeOut(float percent)
    {
        float p = snowIntensityCurve.Evaluate(percent);
        SetSnowDensity(Mathf.Lerp(0f, nowSnowIntensity, p));
        //设置粒子的颜色和发射范围。
        snowPart.Color = snowColor;
        snowPart.ParticleSize = snowSize;
        //设置地面积雪材质参数。
        Shader.SetGlobalColor("_SnowColor", snowColor);
        // Unlike density, ground snow fades from SnowDitchVal and the full curve value, not from a
        // remembered level.
        Shader.SetGlobalFloat("_SnowDitchVal", Mathf.Lerp(0f, SnowDitchVal, p));
        Shader.SetGlobalFloat("_SnowCurve", Mathf.Lerp(0f, 1, p));
    }

    public override void OnDuration(float percent)
    {
        float p = snowIntensityCurve.Evaluate(percent);
        // Stores the full density so that a following fade-out starts there.
        nowSnowIntensity = snowIntensity;
        SetSnowDensity(snowIntensity);

        //设置粒子的颜色和发射范围。
        snowPart.Color = snowColor;
        snowPart.ParticleSize = snowSize;
        //设置地面积雪材质参数。
        Shader.SetGlobalColor("_SnowColor", snowColor);

        Shader.SetGlobalFloat("_SnowDitchVal", SnowDitchVal);
        Shader.SetGlobalFloat("_SnowCurve", 1);
    }

    public override void OnExit()
    {
        // Only touches the particle when OnEnter created it. The globals below are reset either
        // way.
        if (snowPart != null)
        {
            SetSnowDensity(0f);
            DestroyImmediate(snowTrans.gameObject);
        }

        snowTrans = null;
        snowPart = null;
        cam = null;
        Shader.SetGlobalFloat("_SnowDitchVal", 0);
        Shader.SetGlobalFloat("_SnowCurve", 0);
    }

    private void SetSnowDensity(float _Density)
    {
        // Density is set through the particle's ParticleCountMask.
        snowPart.ParticleCountMask = _Density;
    }

    /// <summary>
    /// 把手动设置的粒子发射范围按照摄像机fov投射到摄像机的Z轴上。使下雪范围正好覆盖整个屏幕。
    /// </summary>
    /// <param name="cam">摄像机</param>
    /// <param name="part">下雪粒子发射方块</param>
    private float GetCamFrontZ(Camera cam, SimpleParticle part)
    {
        // Camera.fieldOfView is vertical, so this is the distance at which a width of FieldSize.z
        // fills the vertical view. With fov 60, tan(30°) ≈ 0.577 and FieldSize.z 20 give 10/0.577
        // ≈ 17.3, and subtracting FieldSize.x 5 gives 12.3.
        float fov = cam.fieldOfView;
        float angle = cam.fieldOfView * Mathf.Deg2Rad / 2.0f;
        float sizez = part.FieldSize.z;
        return sizez / 2 / Mathf.Tan(angle) - part.FieldSize.x;
    }
}
