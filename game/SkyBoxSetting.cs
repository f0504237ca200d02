/*
 * Sky settings asset that writes its values into SkyMaterial and a few global shader properties.
 * SetupSkyBox installs SkyMaterial as the scene skybox and remembers the previous one, which
 * OnDestroy restores. It also finds or creates the "sunDir" (and, for eclipses, "moonDir") objects
 * whose rotation gives the sun direction, and uploads scattering vectors from BetaRay and BetaMie.
 * The caller then feeds a time in hours to DayNightCheck and SetSunPosition and calls CloudUpdate.
 * SetupSkyBox must run first, since SetSunPosition does nothing and NightStart reads sunTrans
 * until it has. Most property setters forward their value to the material straight away.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "天气系统/添加天空盒")]
public class SkyBoxSetting : ScriptableObject
{
    // /**从射线物理原理而来,没有人造阳光，眼睛看到的光线器件来自无数空中物体的反射光**/
    // /**频率衰减范围**/
    // /**Normal**/
    private Vector3 lambda = new Vector3(650f, 570f, 475f);
    /// <summary>
    /// Per-channel factor multiplied into the BetaMie denominator.
    /// </summary>
    private Vector3 K = new Vector3(686f, 678f, 666f);
    public float Kr = 8.4f;
    public float MieCoeff = 1f;
    /**Rayleight**/
    private Vector3 Br;
    /**Mie**/
    private Vector3 Bm;

    /**Sun**/
    private const float SkyLuminance = 2f;
    private const float Turbidity = 1.3f;
    /// <summary>
    /// Reused Euler angles. x carries the time-driven angle and y the longitude before being
    /// written to sunTrans, and sun2_v3 does the same for the eclipse transform.
    /// </summary>
    private Vector3 sun_v3 = Vector3.zero;
    private Vector3 sun2_v3 = Vector3.zero;
    private const float pi = 3.1415926535f;
    private const float SkyCoeff = 2000f;
    private const float Km = 1.25f;
    private const float RayCoeff = 1.43f;
    private const float g = 0.75f;
    private const float n = 1.0003f;
    private const float pn = 0.035f;
    private const float N = 2.545e+25f;
    public float SunDiskSize = 250;

    /// <summary>
    /// DayNightCheck moves day to nightBegin and NightStart immediately makes it night. Leaving
    /// night goes to nightEnd and NightEnd makes it day, so the Begin and End states only last
    /// inside those calls.
    /// </summary>
    public enum DayNightState
    {
        day,
        nightBegin,
        night,
        nightEnd
    }
    [HideInInspector]
    public DayNightState curDayNightState;
    public Material SkyMaterial;
    private Transform sunTrans;
    private Transform eclipseTrans;
    public float Altitude;
    public float Longitude;

    [HideInInspector]
    public AnimationCurve SunInitDegree = AnimationCurve.Linear(0f, 0f, 24f, 3f);
    [HideInInspector]
    public AnimationCurve MoonAlpha = AnimationCurve.Linear(0f, 0f, 24f, 3f);
    public bool staticSun;
    #region 日出日落
    [SerializeField]
    private float sunsetPower;
    public float SunsetPower
    {
        get
        {
            return sunsetPower;
        }
        set
        {
            sunsetPower = value;
            // Written to the material without a null check.
            SkyMaterial.SetFloat("_SunsetPower", sunsetPower);
        }
    }
    [SerializeField]
    private Color sunsetColor = Color.gray;
    [HideInInspector]
    public Color SunsetColor
    {
        get
        {
            return sunsetColor;
        }
        set
        {
            sunsetColor = value;
            // While an eclipse is on, the colour is stored but not sent. SetupSkyBox sends the
            // stored value later.
            if (RunTimeOpenEclispe <= 0)
            {
                SkyMaterial.SetColor("_SunsetColor", sunsetColor);
            }
        }
    }
    #endregion
    [HideInInspector]
    private float sunIntensity = 1;

    /// <summary>
    /// 太阳光照强度
    /// </summary>
    public float SunIntensity
    {
        get
        {
            return sunIntensity;
        }
        set
        {
            // Only real changes are pushed, and only when a material is assigned.
            if (value != sunIntensity)
            {
                sunIntensity = value;
                if (SkyMaterial != null)
                    SkyMaterial.SetFloat("_SunIntensity", sunIntensity);
            }
        }
    }
    // /**天空灰度**/
    [HideInInspector]
    private float skyDarkness = 1;
    public float SkyDarkness
    {
        get
        {
            return skyDarkness;
        }
        set
        {
            if (skyDarkness != value)
            {
                skyDarkness = value;
                SkyMaterial.SetFloat("_SkyDarkness", SkyDarkness);
            }
        }
    }
    // /**
    // 晚上天气
    // **/
    public Cubemap StarField;
    public bool MoonNight;
    public bool EclipseScene;
    [HideInInspector]
    public bool cloudyDynamic;
    [SerializeField]
    private float moveX;
    public float MoveX
    {
        get
        {
            return moveX;
        }
        set
        {
            moveX = value;
            if (SkyMaterial != null)
            {
                // The material only receives the offset while clouds are on, but the field is
                // always stored.
                if (cloudy)
                    SkyMaterial.SetFloat("_MoveX", MoveX);
            }
        }
    }
    [HideInInspector]
    public Cubemap cloudTex;
    /**多云天气:cloudy=true**/
    [SerializeField]
    private bool cloudy;
    [HideInInspector]
    public float animationSpeed;

    /// <summary>
    /// 是否开启真实云
    /// </summary>
    public bool RealCloudy
    {
        // Reading the property also enables or disables the REALCLOUD keyword, so SetupSkyBox's
        // check brings the keyword in line with the field.
        get
        {
            if (cloudy)
            {
                SkyMaterial.EnableKeyword("REALCLOUD");
            }
            else
            {
                SkyMaterial.DisableKeyword("REALCLOUD");
            }
            return cloudy;
        }
        set
        {
            cloudy = value;
            if (cloudy)
            {
                SkyMaterial.EnableKeyword("REALCLOUD");
            }
            else
            {
                SkyMaterial.DisableKeyword("REALCLOUD");
            }
        }
    }
    /**进入夜景的时间**/
    public float nightTime;
    /**星光闪烁速度,Normal(0,10)**/
    public float blinkSpeed;
    /**日食：float>0 true，=0 false**/
    [SerializeField]
    private float isEclispe = 0;
    public float RunTimeOpenEclispe
    {
        get
        {
            return isEclispe;
        }
        set
        {
            isEclispe = value;
            // Positive values are passed through, and zero or negative ones are written as 0.
            if (isEclispe > 0)
            {
                SkyMaterial.SetFloat("_isEclipse", isEclispe);
            }
            else
            {
                SkyMaterial.SetFloat("_isEclipse", 0);
            }
        }
    }
    /**Tip:误差1度，太阳轨道角度要小，否则日食无变化**/
    public float Longitude2;
    /**颜色参数**/
    private float cloudExtinction = 1;
    [HideInInspector]
    public float CloudExtinction
    {
        get
        {
            return cloudExtinction;
        }
        set
        {
            // Without clouds or a material, the new value is not even stored. EdgeColor and
            // DarkColor follow the same rule.
            if (cloudExtinction != value && cloudy)
            {
                if (SkyMaterial != null)
                {
                    cloudExtinction = value;
                    SkyMaterial.SetFloat("_CloudExtinction", cloudExtinction);
                }
            }
        }
    }
    private Color edgeColor = Color.white;
    [HideInInspector]
    public Color EdgeColor
    {
        get
        {
            return edgeColor;
        }
        set
        {
            if (value != edgeColor && cloudy)
            {
                if (SkyMaterial != null)
                {
                    edgeColor = value;
                    SkyMaterial.SetColor("_EdgeColor", edgeColor);
                }
            }
        }
    }
    private Color darkColor = Color.black;
    [HideInInspector]
    public Color DarkColor
    {
        get
        {
            return darkColor;
        }
        set
        {
            if (value != darkColor && cloudy)
            {
                if (SkyMaterial != null)
                {
                    darkColor = value;
                    SkyMaterial.SetColor("_DarkColor", darkColor);
                }
            }
        }
    }

    [HideInInspector]
    private float starIntensity = -1;

    /// <summary>
    /// 星光视觉强度
    /// </summary>
    public float StarIntensity
    {
        get
        {
            return starIntensity;
        }
        set
        {
            if (starIntensity != value)
            {
                starIntensity = value;
                // Outside the night state the value is stored but not sent, and the star noise is
                // not rotated.
                if (curDayNightState == DayNightState.night)
                {
                    if (starIntensity > 0 && blinkSpeed > 0)
                    {
                        // Advances only on calls that change the intensity. For example,
                        // blinkSpeed 10 with deltaTime 0.02 adds 0.2 degrees on each axis.
                        scintRot += blinkSpeed * Time.deltaTime;
                        Quaternion rot = Quaternion.Euler(scintRot, scintRot, scintRot);
                        Matrix4x4 mat = Matrix4x4.TRS(Vector3.zero, rot, new Vector3(1f, 1f, 1f));
                        SkyMaterial.SetMatrix("_NoiseMatrix", mat);
                    }
                    SkyMaterial.SetFloat("_StarIntensity", starIntensity);
                }
            }
        }
    }
    //**
    //晚上天气结束
    //**/
    #region 拼凑夜空
    private float scintRot;
    private Material oldSkyBoxMaterial;
    #endregion
    void OnDestroy()
    {
        if (oldSkyBoxMaterial != null)
        {
            // Puts back the skybox that SetupSkyBox replaced.
            RenderSettings.skybox = oldSkyBoxMaterial;
            oldSkyBoxMaterial = null;
        }
    }
    /**
    光频率衰减设置
    **/
    public void SetLambdaValue(float R, float G, float B)
    {
        // Does not recompute the coefficients. Call SetWaveLength or SetupSkyBox afterwards for
        // the change to reach the material.
        lambda.x = R;
        lambda.y = G;
        lambda.z = B;
    }
    // /**Tip:请保持他独立**/
    public Vector3 GetLambdaValue()
    {
        // Vector3 is a struct, so callers get a copy and cannot change the stored values through
        // it.
        return lambda;
    }
    public void EclipseUpdate()
    {
    }
    /**
    实时调用**/
    public void DayNightCheck(float curTime)
    {
        // With nightTime 18, this is true for hours below 6 or above 18 (night) and false at 12
        // (day). Each branch acts only on a state change, so repeated calls at the same phase do
        // nothing.
        if (curTime < 24 - nightTime || curTime > nightTime)
        {
            if (curDayNightState == DayNightState.day)
            {
                curDayNightState = DayNightState.nightBegin;
                NightStart();
            }
        }
        else
        {
            if (curDayNightState == DayNightState.night || curDayNightState == DayNightState.nightBegin)
            {
                curDayNightState = DayNightState.nightEnd;
                NightEnd();
            }
        }
    }
    private void SetSunPositionByDegree(float curTime, float degree)
    {
        if (curDayNightState == DayNightState.night)
        {
            // In nightBegin or nightEnd neither branch runs and x keeps its previous value.
            sun_v3.x = (curTime - nightTime) * 180 / (12 - nightTime) + degree;
        }
        else
        {
            if (curDayNightState == DayNightState.day)
            {
                // For example, nightTime 18 at hour 9 gives 9*180/18 = 90 degrees plus the offset.
                sun_v3.x = curTime * 180 / nightTime + degree;
            }
        }
        sun_v3.y = Longitude;
        sunTrans.localEulerAngles = sun_v3;
        //太阳角度
        SkyMaterial.SetMatrix("_SunMatrix", sunTrans.worldToLocalMatrix);
        SkyMaterial.SetVector("_SunDir", -sunTrans.forward);
    }
    //
    private void UpdateMooonAlpha(float curTime)
    {
        SkyMaterial.SetFloat("_MoonAlpha", MoonAlpha.Evaluate(curTime));
    }

    public void SetWaveLength()
    {
        BetaMie();
        BetaRay();
        SkyMaterial.SetVector("_Br2", Br * 3f);
        SkyMaterial.SetVector("_Br", Br * RayCoeff);
        // Recomputes both coefficient sets and uploads them, for example after SetLambdaValue.
        SkyMaterial.SetVector("_Brm", Br * RayCoeff + Bm * MieCoeff);
    }

    public void SetSunPosition(float curTime)
    {
        // Nothing happens until SetupSkyBox has assigned sunTrans.
        if (sunTrans == null)
            return;
        if (MoonNight)
        {
            SetSunPositionByDegree(curTime, SunInitDegree.Evaluate(curTime));
            UpdateMooonAlpha(curTime);
        }
        else
        {
            //此处需要特别说明下，天空原来的太阳位置是从南向北的曲线，应该对应正午12点时的太阳方向
            sun_v3.x = curTime * 360f / 24 - 90;
            sun_v3.y = Longitude;
            sun2_v3.x = sun_v3.x;
            sunTrans.localEulerAngles = sun_v3;
            // The transform still rotates at night, but sun directions are only uploaded in the
            // day state.
            if (curDayNightState == DayNightState.day)
            {
                SkyMaterial.SetVector("_SunDir", -sunTrans.forward);
                if (EclipseScene)
                {
                    sun2_v3.y = Longitude2;
                    eclipseTrans.localEulerAngles = sun2_v3;
                    SkyMaterial.SetVector("_SunDir2", -eclipseTrans.forward);
                }
            }
        }
    }
    /**设置天空信息**/
    public void SetupSkyBox(float curTime)
    {
        if (oldSkyBoxMaterial == null)
        {
            // Only the first skybox seen is remembered, so repeated setups do not overwrite it
            // with SkyMaterial.
            oldSkyBoxMaterial = RenderSettings.skybox;
        }
        if (RenderSettings.skybox != SkyMaterial && SkyMaterial != null)
        {
            //确保天空盒被更改
            RenderSettings.skybox = SkyMaterial;
        }

        // Looked up by name, so every setting asset shares the same scene object, which is created
        // if missing.
        var _sunDir = GameObject.Find("sunDir");
        if (_sunDir == null)
        {
            _sunDir = new GameObject("sunDir");
        }
        sunTrans = _sunDir.transform;
        if (EclipseScene)
        {
            var _moonDir = GameObject.Find("moonDir");
            if (_moonDir == null)
            {
                _moonDir = new GameObject("moonDir");
            }
            eclipseTrans = _moonDir.transform;
        }
        // Runs only after sunTrans is assigned, since SetSunPosition returns early without it.
        SetSunPosition(curTime);
        if (SkyMaterial != null)
        {
            if (MoonNight)
            {
                SkyMaterial.SetFloat("_MoonNight", 1f);
            }
            else
            {
                SkyMaterial.SetFloat("_MoonNight", 0f);
            }
            if (RealCloudy)
            {
                // Maps Longitude from -180..180 into 0..1. For example, 0 gives 180/360 = 0.5.
                SkyMaterial.SetFloat("_Longitude", 0.0027777778f * (Longitude + 180));
                SkyMaterial.SetTexture("_Cloud1", cloudTex);
                SkyMaterial.SetFloat("_CloudExtinction", cloudExtinction);
                SkyMaterial.SetColor("_EdgeColor", edgeColor);
                SkyMaterial.SetColor("_DarkColor", darkColor);
                SkyMaterial.SetFloat("_MoveX", MoveX);
            }
            BetaMie();
            BetaRay();
            SkyMaterial.SetVector("_Br2", Br * 2);
            SkyMaterial.SetVector("_Br", Br * RayCoeff);
            SkyMaterial.SetVector("_Brm", Br * RayCoeff + Bm * MieCoeff);
            SkyMaterial.SetFloat("_Altitude", Altitude);
            SkyMaterial.SetFloat("_SunDiskSize", SunDiskSize);
            SkyMaterial.SetVector("_Bm", Bm * MieCoeff);
            SkyMaterial.SetFloat("_Kr", Kr);
            SkyMaterial.SetFloat("_Km", Km);
            SkyMaterial.SetFloat("_pi", pi);
            SkyMaterial.SetVector("_mieG", GetMieG());
            SkyMaterial.SetFloat("_pi316", pi316());
            SkyMaterial.SetFloat("_pi14", pi14());

            SkyMaterial.SetFloat("_SunsetPower", sunsetPower);
            SkyMaterial.SetFloat("_SunIntensity", sunIntensity);
            SkyMaterial.SetVector("_SunDir", -sunTrans.forward);
            SkyMaterial.SetFloat("_SkyLuminance", SkyLuminance);
            SkyMaterial.SetColor("_SunsetColor", sunsetColor);
            SkyMaterial.SetFloat("_SkyDarkness", SkyDarkness);
            SkyMaterial.SetTexture("_StarField", StarField);

            // Resets the global glow factor to its day value. NightStart lowers it to 0.2 and
            // NightEnd restores 1.
            Shader.SetGlobalFloat("_ReduceGlowCoeff", 1f);
        }
    }

    /**单帧计算,意味着需要他不停的活着，这种情况可以在大时间过度中实现**/
    private void NightStart()
    {
        // Moves straight from nightBegin to night, which is the only state in which StarIntensity
        // and the night sun formula apply.
        curDayNightState = DayNightState.night;
        SkyMaterial.SetFloat("_isNight", 1f);
        // Uses sunTrans, so SetupSkyBox must have run before the first night transition.
        SkyMaterial.SetMatrix("_SunMatrix", sunTrans.worldToLocalMatrix);

        Shader.SetGlobalFloat("_ReduceGlowCoeff", 0.2f);
    }
    private void NightEnd()
    {
        curDayNightState = DayNightState.day;
        SkyMaterial.SetFloat("_isNight", 0f);
        Shader.SetGlobalFloat("_ReduceGlowCoeff", 1f);
    }
    //**
    //天空盒移动
    //**/
    public void CloudUpdate()
    {
        if (cloudy)
        {
            if (cloudyDynamic)
            {
                // Goes through the MoveX setter, which also writes _MoveX. For example,
                // animationSpeed 30 with deltaTime 0.1 adds 3, and the value wraps to 0 at 180.
                MoveX += animationSpeed * Time.deltaTime;
                if (MoveX >= 180)
                {
                    MoveX = 0;
                }
                SkyMaterial.SetFloat("_MoveX", MoveX);
            }
        }
    }
    // /**射线系数**/
    private void BetaRay()
    {
        // Converts the per-channel values by 1e-9. Each channel is proportional to the inverse
        // fourth power, so with the defaults Br.z is about (650/475)^4 ≈ 3.5 times Br.x.
        var lambda_v = lambda * 0.000000001f;
        Br.x = ((8 * Mathf.Pow(pi, 3) * Mathf.Pow(Mathf.Pow(n, 2) - 1, 2) * 6.105f) / (3 * N * Mathf.Pow(lambda_v.x, 4) * 5.755f)) * SkyCoeff;
        Br.y = ((8 * Mathf.Pow(pi, 3) * Mathf.Pow(Mathf.Pow(n, 2) - 1, 2) * 6.105f) / (3 * N * Mathf.Pow(lambda_v.y, 4) * 5.755f)) * SkyCoeff;
        Br.z = ((8 * Mathf.Pow(pi, 3) * Mathf.Pow(Mathf.Pow(n, 2) - 1, 2) * 6.105f) / (3 * N * Mathf.Pow(lambda_v.z, 4) * 5.755f)) * SkyCoeff;
    }
    private void BetaMie()
    {
        var v = 2.6f;
        // The reciprocal taken below turns this into Bm = 1/(434*2.6*pi*(2*pi/lambda)^2*K), so Bm
        // grows with the square of lambda.
        Bm.x = 434f * v * pi * Mathf.Pow(2 * pi / lambda.x, 2) * K.x;
        Bm.y = 434f * v * pi * Mathf.Pow(2 * pi / lambda.y, 2) * K.y;
        Bm.z = 434f * v * pi * Mathf.Pow(2 * pi / lambda.z, 2) * K.z;
        Bm.x = Mathf.Pow(Bm.x, -1);
        Bm.y = Mathf.Pow(Bm.y, -1);
        Bm.z = Mathf.Pow(Bm.z, -1);
    }

    private Vector3 GetMieG()
    {
        return new Vector3(0.4375f, 1.5625f, 1.5f);
    }
    private float pi316()
    {
        return 0.059683103f;
    }
    private float pi14()
    {
        return 0.07957747f;
    }
}
