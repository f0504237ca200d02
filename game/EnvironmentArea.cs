/*
 * Blends fog, glow and role-light settings on the scene's LightFaceEffect between values set on
 * this component and the values it had at Start, based on how close a target is to this object.
 * Start saves the scene values and schedules FindTarget to read the target from
 * LightFaceEffect.LookAtTarget after one second. It also starts InArea polling every 0.1 seconds.
 * Update writes blended values only while that poll reports the target within radius. Inside
 * radiusCore the component's full values apply, and they fade linearly toward the scene values out
 * to radius.
 */
using UnityEngine;

/// <summary>
/// 暗部区域配置器
/// 1 在其他地图割图的时候将雾值默认放到最清晰效果，即没雾效果
/// 2  的拖入此脚本，定义区域
/// 3 设置绿色雾值参数，这个时候删除第一步里自己加进去的参数， 不然可能会被地图参数覆盖
/// 4 这样引擎里不会存储这个数值，割图无需配置，梯次找到相对应的脚本， 拖入脚本，并设置参数
/// </summary>
[AddComponentMenu("RALRATRO/EnvironmentArea")]
[System.Reflection.Obfuscation(Exclude = true)]
public class EnvironmentArea : MonoBehaviour
{
    /// <summary>
    /// 区域半径
    /// </summary>
    public float radius = 1;

    /// <summary>
    /// 全效果数值的半径，防止螺帽
    /// </summary>
    public float radiusCore = 0.5f;

    /// <summary>
    /// 渐变时间，秒
    /// </summary>
    public float timeLong = 1;
    private float curTime = -1;
    private float fogYStart;
    private float fogYStartScene;
    private float curTimeScene = -1;

    /// <summary>
    /// Values applied at the area's core; Update lerps each one toward its saved scene counterpart
    /// as the target moves outward.
    /// </summary>
    public float lightScale = 3;
    public float glowIntensity = 0.5f;
    public float glowThreshhold = 0.2f;
    public Color fogColor = Color.white;
    public float fogIntensity = 1.0f;
    public float fogStart = 5;
    public float fogEnd = 100;
    private float fogFadeStart = 20;
    float fogFadeEnd = 50;
    public float roleLightAdjust = 1;

    /// <summary>
    /// Scene values filled in by SceneBackup in Start; until then, and for any field SceneBackup
    /// does not copy, they keep these defaults.
    /// </summary>
    float lightScaleScene = 3;
    float glowIntensityScene = 0.5f;
    float glowThreshholdScene = 0.2f;
    Color fogColorScene = Color.white;
    float fogIntensityScene = 1.0f;
    float fogStartScene = 5;
    float fogEndScene = 100;
    float fogHeightScene = 50;
    private float fogFadeStartScene = 20;
    float fogFadeEndScene = 50;
    float roleLightAdjustScene = 1;

    public Transform target;//玩家
    private Transform self;

    private LightFaceEffect lightFace;
    private bool isInArea = false;//在区域内

    void Start()
    {
        self = transform;

        // Only the first LightFaceEffect found is used; when none exists, SceneBackup, FindTarget
        // and Update all do nothing.
        lightFace = FindObjectOfType(typeof(LightFaceEffect)) as LightFaceEffect;

        // Must run after lightFace is assigned, because it reads the scene values from it.
        SceneBackup();

        // FindTarget runs once after one second and replaces any inspector-assigned target with
        // LightFaceEffect.LookAtTarget, even when that is null.
        Invoke("FindTarget", 1);
        InvokeRepeating("InArea", 1f, 0.1f);
    }

    void FindTarget()
    {
        if (lightFace != null)
        {
            target = lightFace.LookAtTarget;
        }
    }

    void Update()
    {
        if (lightFace == null)
        {
            return;
        }

        if (target == null)
        {
            return;
        }

        if (!isInArea)
        {
            return;
        }
        
        // Ratio 0 gives the component's own values and 1 gives the saved scene values, with a
        // linear mix in between.
        var ratio = Ratio();
        float lightScale = Mathf.Lerp(this.lightScale, lightScaleScene, ratio);
        var roleLightAdjust = Mathf.Lerp(this.roleLightAdjust, roleLightAdjustScene, ratio);
        lightFace.RoleLightAdjust = roleLightAdjust;
        Color fogColor = Color.Lerp(this.fogColor, fogColorScene, ratio);
        lightFace.DayNightManager.FogColor = fogColor;

        var fogIntensity = Mathf.Lerp(this.fogIntensity, fogIntensityScene, ratio);
        lightFace.DayNightManager.FogIntensity = fogIntensity;

        var fogStart = Mathf.Lerp(this.fogStart, fogStartScene, ratio);
        lightFace.DayNightManager.FogStart = fogStart;


        var fogEnd = Mathf.Lerp(this.fogEnd, fogEndScene, ratio);
        lightFace.DayNightManager.FogEnd = fogEnd;

        var fogFadeStart = Mathf.Lerp(this.fogFadeStart, fogFadeStartScene, ratio);
        lightFace.DayNightManager.FogFadeStart = fogFadeStart;

        var fogFadeEnd = Mathf.Lerp(this.fogFadeEnd, fogFadeEndScene, ratio);
        lightFace.DayNightManager.FogFadeEnd = fogFadeEnd;

        var glowIntensity = Mathf.Lerp(this.glowIntensity, glowIntensityScene, ratio);
        lightFace.GlowIntensity = glowIntensity;

        var glowThreshhold = Mathf.Lerp(this.glowThreshhold, glowThreshholdScene, ratio);
        lightFace.GlowThreshhold = glowThreshhold;
    }

    /// <summary>
    /// Copies the LightFaceEffect settings that Update and Reset blend against.
    /// </summary>
    void SceneBackup()
    {
        if (lightFace == null)
        {
            return;
        }

        roleLightAdjustScene = lightFace.RoleLightAdjust;
        fogColorScene = lightFace.DayNightManager.FogColor;
        fogIntensityScene = lightFace.DayNightManager.FogIntensity;
        fogStartScene = lightFace.DayNightManager.FogStart;
        fogEndScene = lightFace.DayNightManager.FogEnd;
        fogFadeStartScene = lightFace.DayNightManager.FogFadeStart;
        fogFadeEndScene = lightFace.DayNightManager.FogFadeEnd;
        glowIntensityScene = lightFace.GlowIntensity;
        glowThreshholdScene = lightFace.GlowThreshhold;
    }

    /// <summary>
    /// Lerps from the saved scene values toward the current LightFaceEffect values by curTimeScene
    /// / timeLong, lowering curTimeScene by the frame time on each call. Because curTimeScene
    /// starts at -1, the ratio is negative for a positive timeLong. Mathf.Lerp clamps that ratio to
    /// 0, so every setting is set back to its saved scene value.
    /// </summary>
    void Reset()
    {
        if (lightFace == null)
        {
            return;
        }

        curTimeScene -= Time.deltaTime;
        var ratio = curTimeScene / timeLong;

        var roleLightAdjust = Mathf.Lerp(roleLightAdjustScene, lightFace.RoleLightAdjust, ratio);
        lightFace.RoleLightAdjust = roleLightAdjust;
        Color fogColor = Color.Lerp(fogColorScene, lightFace.DayNightManager.FogColor, ratio);
        lightFace.DayNightManager.FogColor = fogColor;

        var fogIntensity = Mathf.Lerp(fogIntensityScene, lightFace.DayNightManager.FogIntensity, ratio);
        lightFace.DayNightManager.FogIntensity = fogIntensity;

        var fogStart = Mathf.Lerp(fogStartScene, lightFace.DayNightManager.FogStart, ratio);
        lightFace.DayNightManager.FogStart = fogStart;


        var fogEnd = Mathf.Lerp(fogEndScene, lightFace.DayNightManager.FogEnd, ratio);
        lightFace.DayNightManager.FogEnd = fogEnd;

        var fogFadeStart = Mathf.Lerp(fogFadeStartScene, lightFace.DayNightManager.FogFadeStart, ratio);
        lightFace.DayNightManager.FogFadeStart = fogFadeStart;

        var fogFadeEnd = Mathf.Lerp(fogFadeEndScene, lightFace.DayNightManager.FogFadeEnd, ratio);
        lightFace.DayNightManager.FogFadeEnd = fogFadeEnd;

        var glowIntensity = Mathf.Lerp(glowIntensityScene, lightFace.GlowIntensity, ratio);
        lightFace.GlowIntensity = glowIntensity;

        var glowThreshhold = Mathf.Lerp(glowThreshholdScene, lightFace.GlowThreshhold, ratio);
        lightFace.GlowThreshhold = glowThreshhold;
    }

    /// <summary>
    /// Maps the target's distance to 0 inside radiusCore, 1 beyond radius, and a linear fraction in
    /// between.
    /// </summary>
    float Ratio()
    {
        var distance = Vector3.Distance(target.position, gameObject.transform.position);
        var ratio = 1.0f; ;
        if (distance > radius)
        {
            ratio = 1;
        }
        else if (distance < radiusCore)
        {
            ratio = 0;
        }
        else
        {
            // Example: with radius 1 and radiusCore 0.5, a target 0.75 away gives (0.75 - 0.5) /
            // (1 - 0.5) = 0.5, an even mix.
            ratio = Mathf.Clamp((distance - radiusCore) / (radius - radiusCore), 0, 1);
        }
        return ratio;
    }


    /// <summary>
    /// 0.1秒调用一次，区域计算
    /// </summary>
    void InArea()
    {
        if (target == null)
        {
            return;
        }

        // Uses the same full 3D distance as Ratio, so isInArea is true exactly when the target is
        // strictly inside radius.
        if (Vector3.Distance(self.position, target.position) < radius)
        {
            isInArea = true;
        }
        else
        {
            isInArea = false;
        }
    }

    /// <summary>
    /// Draws the outer fade radius and the inner full-effect radius as wire spheres tinted with
    /// fogColor, plus an icon looked up by file name in the Gizmos folder.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color = fogColor;
        Gizmos.DrawIcon(transform.position, "EnvironmentArea.png", true);
        Gizmos.DrawWireSphere(transform.position, radius);
        Gizmos.DrawWireSphere(transform.position, radiusCore);
    }
}
