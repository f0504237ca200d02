/*
 * Runs weather as a countdown: mCurTime falls from mTarTime, and per = (mTarTime - mCurTime) /
 * mTarTime gives progress from 0 to 1. During rain, UpdateRain blends shader globals, day-night
 * fog, godray exposure and the rain and splash children by per, and UpdateFlash opens and closes
 * the Flash component. When the countdown drops below zero, the parameterless ChangeWeather sets
 * normal weather and freezes the countdown. The static OpenRain and CloseRain go through
 * forceWeather, which clears rain before switching. Start must run first, because it fills mLFE,
 * the rain roots and mFlash.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WeatherManager : MonoBehaviour {

    public enum WeatherType {
        normal = 0,
        rain = 1,
        COUNT = 2
    }

    [SerializeField]
    public Vector2[] WeatherTypeRange = new Vector2[2] { new Vector2(100f, 200f), new Vector2(200f, 500f) };

    public bool CanRain = true;
    public bool CanFlash = true;

    public WeatherType wt;

    /// <summary>
    /// Multiplier on the countdown speed; above 1 while a speed-up is running.
    /// </summary>
    private float timeScale = 1f;

    public float rainMaterialSmoothAdd = 2;

    public bool changeEnvir = true;

    /// <summary>
    /// Targets that the environment blends toward while raining.
    /// </summary>
    public Color DiffuseEnd = Color.gray;
    public Color SunEnd = Color.gray;
    public Color SpecEnd = Color.gray;
    public Color SkyColor = new Color(0.3f, 0.3f, 0.3f);
    public Color FogColor = Color.black;
    public Vector4 FogDistancs = Vector2.zero;
    public float FogStrength = 1f;

    private bool isRaining = false;

    /// <summary>
    /// Baseline values that rain blends back to and cleanRain restores; the fog entries are
    /// captured from the day-night manager in prepareRain and initRain.
    /// </summary>
    private Color _DiffuseEnd = Color.white;
    private Color _SunEnd = Color.white;
    private Color _SpecEnd = Color.white;
    private Color _SkyColor = Color.gray;
    private Color _FogColor = Color.white;
    private Vector4 _FogDistancs = Vector2.zero;
    private float _FogStrength = 1f;


    /// <summary>
    /// Hold the isStopChange and isStay requested by a non-stiff forceWeather until Update ends the
    /// speed-up.
    /// </summary>
    bool cacheIsStopChange = false;
    public bool isStopChange = false;

    public bool cacheIsStay = false;
    public bool isStay = false;

    public float WaveStrength = 1.0f;
    public float WaveSpeed = 1.0f;

    private TerrainXQualityLevel quality;

    /// <summary>
    /// mCurTime counts down toward zero, and mTarTime is the full length the progress is measured
    /// against.
    /// </summary>
    public float mCurTime = 0f;
    public float mTarTime = 0f;

    /// <summary>
    /// Countdown value at which a speed-up stops.
    /// </summary>
    private float mTarCurTime = 0f;

    bool isSpeedUp = false;

    private LightFaceEffect mLFE;
    private GameObject mRainMain;
    private GameObject mRainRoot;
    private GameObject mRainSplashRoot;

    private List<GameObject> mRains;
    private List<GameObject> mRainSplashes;

    /// <summary>
    /// One-shot guards so that each rain opens the flash once and closes it once.
    /// </summary>
    bool isFirstFlashYes = true;
    bool isFirstFlashNo = true;

    public float maxFlashIntenstiy = 3f;
    public float flashSpace = 0.1f;
    public float flashPreTime = 0.1f;



    /// <summary>
    /// One-based counters of the next child to toggle, advanced by the rain schedule and reset to 1
    /// by cleanRain.
    /// </summary>
    float rainPer = 0f;
    float rainSplashPer = 0f;

    /// <summary>
    /// Exposure saved before rain, used to fade the godray back.
    /// </summary>
    float GodrayStr;
    GRLightCamera GodRay;


    Flash mFlash;

    bool isPrepared = false;

    public List<GameObject> flashQuadList;   
    

    public WeatherType weatherType {
        get { return this.wt; }
    }
    /// <summary>
    /// Requires Camera.main to carry a LightFaceEffect.
    /// </summary>
    void preparePublic() {
        mLFE = Camera.main.GetComponent<LightFaceEffect>();
        quality = mLFE.TerrainXQulity;
        GodRay = Camera.main.GetComponent<GRLightCamera>();
        isRaining = false;
    }
    void prepareRain() {

        if (GodRay != null) {
            GodrayStr = GodRay.Expose;
        }

        _FogColor = mLFE.DayNightManager.FogColor;
        _FogDistancs.x = mLFE.DayNightManager.FogStart;
        _FogDistancs.y = mLFE.DayNightManager.FogEnd;
        _FogDistancs.z = mLFE.DayNightManager.FogFadeStart;
        _FogDistancs.w = mLFE.DayNightManager.FogFadeEnd;
        _FogStrength = mLFE.DayNightManager.FogIntensity;

        mRains = new List<GameObject>();
        mRainSplashes = new List<GameObject>();

        mRainSplashRoot = GameObject.Find("RainsplashManager");
        mRainRoot = GameObject.Find("RainManager");

        // Only when neither root exists is the prefab instantiated, and both roots are then looked
        // up by name again.
        if (mRainRoot == null && mRainSplashRoot == null) {
            mRainMain = Instantiate(Resources.Load("NatualWeather/Rain/RainPrefab/Rain")) as GameObject;
            mRainSplashRoot = GameObject.Find("RainsplashManager");
            mRainRoot = GameObject.Find("RainManager");
        }

        // The lists keep children in hierarchy order, and the schedules below index them by that
        // order.
        for (int i = 0; i < mRainSplashRoot.transform.childCount; i++) {
            mRainSplashes.Add(mRainSplashRoot.transform.GetChild(i).gameObject);
            mRainSplashes[i].SetActive(false);
        }
        for (int i = 0; i < mRainRoot.transform.childCount; i++) {
            mRains.Add(mRainRoot.transform.GetChild(i).gameObject);
            mRains[i].SetActive(false);
        }
    }

    void prepareFlash() {
        // The Flash lives on the rain root and takes its timing and intensity from this
        // component's fields.
        mFlash = mRainRoot.AddComponent<Flash>();
        mFlash.flashEnvir = 0f;
        mFlash.flashQuadList = flashQuadList;
        mFlash.maxFlashIntensity = maxFlashIntenstiy;
        mFlash.flashPreTime = flashPreTime;
        mFlash.flashSpace = flashSpace;
    }



    private void Start() {

        // GetorCreateWeatherManager calls Start by hand, and this guard stops the later engine
        // call from preparing twice.
        if (isPrepared) {
            return;
        }
        isPrepared = true;
        preparePublic();
        prepareRain();
        prepareFlash();

    }

    /// <summary>
    /// Returns false when rain is chosen but disallowed, or when changes are stopped.
    /// </summary>
    bool CheckWeather() {
        switch (this.wt) {
            case WeatherType.rain:
                if (!CanRain) {
                    return false;
                }
                                
                break;
            default:
                break;
        }
        if (isStopChange)
            return false;
        return true;
    }

    void ChangeWeather() {
        // Whatever type Update picked is replaced by normal here; isStay then keeps mCurTime at
        // 10, so no further change happens until a force call.
        this.wt = WeatherType.normal;        

        this.mTarTime = 10;
        this.mCurTime = this.mTarTime;

        cleanRain();
        isStay = true;

    }
    /// <summary>
    /// A stiff change places the countdown at CurTime at once, while a smooth change starts at
    /// TarTime and runs timeScale times faster until mCurTime falls below CurTime. For example,
    /// CurTime 30, TarTime 100 and scale 10 reach 30 after 7 seconds.
    /// </summary>
    void ChangeWeather(float CurTime, float TarTime, bool isChangeStiffly, float timeScale) {

        // CheckWeather sees the isStopChange left from before this call.
        if (!CheckWeather()) {
            this.wt = WeatherType.normal;          
            
        }
        if (isChangeStiffly) {
            this.mTarTime = TarTime;
            this.mCurTime = CurTime;

            switch (this.wt) {
                case WeatherType.rain:
                    initRain();
                    break;
                default:
                    cleanRain();
                    break;
            }

        } else {
            this.timeScale = timeScale;
            isSpeedUp = true;
            this.mTarTime = TarTime;
            this.mCurTime = TarTime;
            mTarCurTime = CurTime;


            switch (this.wt) {
                case WeatherType.rain:
                    // A non-stiff initRain activates no children, so UpdateRain switches them on
                    // frame by frame as the fast countdown advances.
                    initRain(isChangeStiffly, timeScale);
                    break;
                default:
                    cleanRain();
                    this.timeScale = timeScale;
                    isSpeedUp = true;
                    break;
            }
        }
    }

    void initFlash() {
        isFirstFlashYes = true;
        isFirstFlashNo = true;

        // The flash cooldown is 4% of the rain length: 8 for a tarTime of 200.
        mFlash.cd = mTarTime * 0.04f;
        mFlash.flashEnvir = 0f;
    }
    void cleanFlash() {
        isFirstFlashYes = true;
        isFirstFlashNo = true;

    }

    void initRain(bool isChangeStiffly = true, float timeScale = 1f) {
        // Does nothing before Start has set mLFE.
        if (mLFE == null) {
            return;
        }
        // Captures the current fog as the baseline that the rain fades from and back to.
        _FogColor = mLFE.DayNightManager.FogColor;
        _FogDistancs.x = mLFE.DayNightManager.FogStart;
        _FogDistancs.y = mLFE.DayNightManager.FogEnd;
        _FogDistancs.z = mLFE.DayNightManager.FogFadeStart;
        _FogDistancs.w = mLFE.DayNightManager.FogFadeEnd;
        _FogStrength = mLFE.DayNightManager.FogIntensity;


        isRaining = true;


        initFlash();


        mRainRoot.SetActive(true);
        mRainSplashRoot.SetActive(true);
        RainMaterial(1.0f);


        Shader.SetGlobalFloat("_gSwing", 1);//水波动程度
        Shader.SetGlobalFloat("_gWindSpeed", 1);


        // Starts from all children off, so the replay below builds the active set from scratch.
        for (int i = 0; i < mRainSplashRoot.transform.childCount; i++) {
            mRainSplashes[i].SetActive(false);
        }
        for (int i = 0; i < mRainRoot.transform.childCount; i++) {
            mRains[i].SetActive(false);
        }

        rainPer = 1;
        rainSplashPer = 1;
        if (isChangeStiffly) {
            // A stiff start replays the per-frame schedule in 0.001 steps up to the current
            // progress. In the first half, child rainPer-1 switches on each time progress passes
            // 0.5·rainPer/count. Past the half, the same thresholds switch off children from index
            // 2·count-rainPer-1 downward. With 4 children and progress 0.3, the thresholds 0.125
            // and 0.25 are passed, so two children are on.
            float percent = (mTarTime - mCurTime) / mTarTime;
            for (float i = 0; i < percent; i += 0.001f) {

                if (i >= 0.5f * (rainPer) / mRains.Count) {
                    if (i <= 0.5f) {
                        mRains[(int)rainPer - 1].SetActive(true);
                        rainPer++;
                    } else {
                        mRains[mRains.Count * 2 - (int)rainPer - 1].SetActive(false);
                        rainPer++;
                    }
                }
                if (i >= 0.5f * (rainSplashPer) / mRainSplashes.Count) {
                    if (i <= 0.5f) {
                        mRainSplashes[(int)rainSplashPer - 1].SetActive(true);
                        rainSplashPer++;
                    } else {
                        mRainSplashes[mRainSplashes.Count * 2 - (int)rainSplashPer - 1].SetActive(false);
                        rainSplashPer++;
                    }
                }

            }
        }
    }

    /// <summary>
    /// Restores godray, environment, speed and children to the non-rain state. OnDisable and every
    /// forceWeather call it, so each member it touches is null-checked.
    /// </summary>
    void cleanRain() {
        if (GodRay != null) {
            GodRay.Expose = GodrayStr;
        }

        if (mLFE != null) {
            // Passing the baseline values makes the flash blend in _ChangeEnvir land on the
            // baseline whatever flashEnvir is.
            _ChangeEnvir(_DiffuseEnd, _SunEnd, _SpecEnd, _SkyColor, _FogColor, _FogDistancs, _FogStrength);
        }
        isRaining = false;
        timeScale = 1f;
        isSpeedUp = false;


        cleanFlash();
        RainMaterial(1.0f);

        Shader.SetGlobalFloat("_gSwing", 1);
        Shader.SetGlobalFloat("_gWindSpeed", 1);

        if (mRainSplashRoot != null) {
            for (int i = 0; i < mRainSplashRoot.transform.childCount; i++) {
                if (mRainSplashes[i] != null) {
                    mRainSplashes[i].SetActive(false);
                }
            }

            mRainSplashRoot.SetActive(false);
        }
        if (mRainRoot != null) {
            for (int i = 0; i < mRainRoot.transform.childCount; i++) {
                if (mRains[i] != null) {
                    mRains[i].SetActive(false);
                }
            }
            mRainRoot.SetActive(false);
        }


        rainPer = 1;
        rainSplashPer = 1;

    }


    private void Update() {

        // While isStay is set the countdown is frozen, which also blocks speed-up completion.
        if (!isStay) {

            mCurTime -= Time.deltaTime * timeScale;

            if (isSpeedUp) {
                // When the speed-up target is passed, normal speed returns and the deferred stay
                // and stop flags take effect.
                if (mCurTime < mTarCurTime) {
                    timeScale = 1f;
                    isSpeedUp = false;

                    isStopChange = cacheIsStopChange;
                    isStay = cacheIsStay;
                }
            }
        }
        if (mCurTime < 0) {

            WeatherType previousType = this.wt;
            // The int overload excludes COUNT, so the pick is normal or rain, and it is redrawn
            // only when rain follows rain.
            this.wt = (WeatherType)UnityEngine.Random.Range(0, (int)WeatherType.COUNT);
            while (previousType == this.wt && this.wt != WeatherType.normal) {
                this.wt = (WeatherType)UnityEngine.Random.Range(0, (int)WeatherType.COUNT);
            }
            ChangeWeather();
            return;
        }

        if (this.wt == WeatherType.normal) {
            return;
        }

        if (this.wt == WeatherType.rain) {
            if (isRaining) {
                UpdateRain();
            } else {
                // Rain selected without initRain having run is started here, and blending begins
                // on the next frame.
                initRain();
            }
            return;
        }
    }

    void UpdateFlash() {

        if (!CanFlash)
            return;

        // Nothing happens below 30% progress; between 30% and 70% the flash opens once, and from
        // 70% on it closes once.
        float per = (mTarTime - mCurTime) / mTarTime;

        if (per <= 0.3f) {

        } else if (per >= 0.7) {
            if (isFirstFlashNo) {
                isFirstFlashNo = false;

                mFlash.CloseFlash();
            }
                  
        } else {
            if (isFirstFlashYes) {
                isFirstFlashYes = false;
                mFlash.OpenFlash();
            }
        }


    }

    /// <summary>
    /// These helpers are unclamped, so a per outside 0 to 1 extrapolates.
    /// </summary>
    Color lerp(Color a, Color b, float per) {
        return a + (b - a) * per;
    }
    float lerp(float a, float b, float per) {
        return a + (b - a) * per;
    }
    Vector4 lerp(Vector4 a, Vector4 b, float per) {
        return new Vector4(lerp(a.x, b.x, per), lerp(a.y, b.y, per), lerp(a.z, b.z, per), lerp(a.w, b.w, per));
    }

    /// <summary>
    /// With a Flash present, each colour is pulled toward its baseline by flashEnvir: 0 keeps the
    /// passed colour and 1 gives the baseline. Fog values are written to the day-night manager
    /// directly.
    /// </summary>
    void _ChangeEnvir(Color mDiffuseEnd, Color mSunEnd, Color mSpecEnd, Color mSkyColor, Color mFogColor, Vector4 fogarg, float fogstr) {
        Shader.SetGlobalColor("_DiffuseEnd", mFlash == null ? mDiffuseEnd : lerp(mDiffuseEnd, _DiffuseEnd, mFlash.flashEnvir));
        Shader.SetGlobalColor("_SunEnd", mFlash == null ? mSunEnd : lerp(mSunEnd, _SunEnd, mFlash.flashEnvir));
        Shader.SetGlobalColor("_SpecEnd", mFlash == null ? mSpecEnd : lerp(mSpecEnd, _SpecEnd, mFlash.flashEnvir));
        if (RenderSettings.skybox != null) {
            RenderSettings.skybox.SetColor("_Tint", mFlash == null ? mSkyColor : lerp(mSkyColor, _SkyColor, mFlash.flashEnvir));
        }
        if (mLFE != null) {

            mLFE.DayNightManager.FogColor = mFogColor;
            mLFE.DayNightManager.FogStart = fogarg.x;
            mLFE.DayNightManager.FogEnd = fogarg.y;
            mLFE.DayNightManager.FogFadeStart = fogarg.z;
            mLFE.DayNightManager.FogFadeEnd = fogarg.w;
            mLFE.DayNightManager.FogIntensity = fogstr;
        }


    }

    void UpdateRain() {


        UpdateFlash();

        // Progress drives three bands: below 0.3 the environment fades from baseline to the rain
        // targets, from 0.3 to 0.7 it holds, and above 0.7 it fades back. At per 0.15 or 0.85 the
        // blend factor is 0.5.
        float per = (mTarTime - mCurTime) / mTarTime;

        if (changeEnvir) {
            if (per < 0.3f) {

                _ChangeEnvir(lerp(_DiffuseEnd, DiffuseEnd, (per) / 0.3f),
                    lerp(_SunEnd, SunEnd, (per) / 0.3f),
                    lerp(_SpecEnd, SpecEnd, (per) / 0.3f),
                    lerp(_SkyColor, SkyColor, (per) / 0.3f),
                    lerp(_FogColor, FogColor, (per) / 0.3f),
                    lerp(_FogDistancs, FogDistancs, (per) / 0.3f),
                    lerp(_FogStrength, FogStrength, (per) / 0.3f)
                    );



            } else if (per > 0.7f) {
                mLFE.DayNightManager.FogColor = lerp(FogColor, _FogColor, (per - 0.7f) / 0.3f);

                _ChangeEnvir(lerp(DiffuseEnd, _DiffuseEnd, (per - 0.7f) / 0.3f),
                    lerp(SunEnd, _SunEnd, (per - 0.7f) / 0.3f),
                    lerp(SpecEnd, _SpecEnd, (per - 0.7f) / 0.3f),
                    lerp(SkyColor, _SkyColor, (per - 0.7f) / 0.3f),
                    lerp(FogColor, _FogColor, (per - 0.7f) / 0.3f),
                    lerp(FogDistancs, _FogDistancs, (per - 0.7f) / 0.3f),
                    lerp(FogStrength, _FogStrength, (per - 0.7f) / 0.3f));

            } else {
                _ChangeEnvir(DiffuseEnd, SunEnd, SpecEnd, SkyColor, FogColor, FogDistancs, FogStrength);

            }
        }

        if (GodRay != null) {
            // Exposure fades out over the first 10% of progress and back in over the last 10%. At
            // per 0.05 it is half of GodrayStr.
            if (per < 0.1f) {
                GodRay.Expose = GodrayStr * (1 - per * 10);
            } else if (per > 0.9f) {
                GodRay.Expose = GodrayStr * ((per * 10 - 9));
            } else {
                GodRay.Expose = 0;
            }
        }

        if (per < 0.1f || per > 0.9f) {
            RainMaterial(1);
            Shader.SetGlobalFloat("_gSwing", 1.0f);//水波动程度             
            Shader.SetGlobalFloat("_gWindSpeed", 1.0f);
        }

        // The smoothness ramps up between 0.1 and 0.2 and down between 0.8 and 0.9, scaled by
        // rainMaterialSmoothAdd. With the default of 2, per 0.15 gives 1, and wave values sit
        // halfway to their targets.
        if (per <= 0.2f && per >= 0.1f) {
            float ramp = (per - 0.1f) / 0.1f;
            RainMaterial(ramp * this.rainMaterialSmoothAdd);
            Shader.SetGlobalFloat("_gSwing", Mathf.Lerp(1.0f, WaveStrength, 0.5F));//水波动程度     
            Shader.SetGlobalFloat("_gWindSpeed", Mathf.Lerp(1.0f, WaveSpeed, 0.5F));
        }

        if (per >= 0.8f && per <= 0.9f) {
            float ramp = 1 - (per - 0.8f) / 0.1f;
            RainMaterial(ramp * this.rainMaterialSmoothAdd);
            Shader.SetGlobalFloat("_gSwing", Mathf.Lerp(1.0f, WaveStrength, 0.5F));//水波动程度    
            Shader.SetGlobalFloat("_gWindSpeed", Mathf.Lerp(1.0f, WaveSpeed, 0.5F));
        }
        if (per > 0.2f && per < 0.8f) {
            RainMaterial(this.rainMaterialSmoothAdd);
            Shader.SetGlobalFloat("_gSwing", WaveStrength);//水波动程度          
            Shader.SetGlobalFloat("_gWindSpeed", WaveSpeed);
        }
        // This is the same threshold schedule initRain replays, advancing at most one child per
        // frame. Only the switch-off branch checks bounds, and when the check fails rainPer stays
        // put.
        if (per >= 0.5f * (rainPer) / mRains.Count) {
            if (per <= 0.5f) {
                mRains[(int)rainPer - 1].SetActive(true);
                rainPer++;
            } else {

                if (!(mRains.Count * 2 - (int)rainPer - 1 < 0 || mRains.Count * 2 - (int)rainPer - 1 >= mRains.Count)) {
                    mRains[mRains.Count * 2 - (int)rainPer - 1].SetActive(false);
                    rainPer++;
                }

            }
        }

        if (per >= 0.5f * (rainSplashPer) / mRainSplashes.Count) {
            if (per <= 0.5f) {
                mRainSplashes[(int)rainSplashPer - 1].SetActive(true);
                rainSplashPer++;
            } else {
                if (!(mRainSplashes.Count * 2 - (int)rainSplashPer - 1 < 0 || mRainSplashes.Count * 2 - (int)rainSplashPer - 1 >= mRainSplashes.Count)) {
                    mRainSplashes[mRainSplashes.Count * 2 - (int)rainSplashPer - 1].SetActive(false);
                    rainSplashPer++;
                }
            }
        }
    }
    void RainMaterial(float str) {
        // Floors the value at 1, so a ramp result of 0.4 is sent as 1.
        if (str < 1) {
            str = 1;
        }
        Shader.SetGlobalFloat("_RainSmoothAdd", str);
    }
    private void OnDisable() {
        cleanRain();
    }

    public void setQuality(TerrainXQualityLevel quality) {
        this.quality = quality;
    }

    /// <summary>
    /// change the weather with tarTime
    /// </summary>
    public void forceWeather(WeatherType type, float curTime, float tarTime, bool isStay, bool isStopChange, bool isChangeStiffly = true, float timeScale = 1) {

        // Clearing first means every forced change starts from the non-rain state.
        cleanRain();

        this.wt = type;
        ChangeWeather(curTime, tarTime, isChangeStiffly, timeScale);

        // A stiff change applies the flags at once. A smooth change runs with both flags off so
        // the countdown can advance, and the cached values are applied when the speed-up ends.
        if (isChangeStiffly) {
            this.isStay = isStay;
            this.isStopChange = isStopChange;
        } else {
            this.isStay = false;
            this.isStopChange = false;

            cacheIsStay = isStay;
            cacheIsStopChange = isStopChange;

        }
    }


    /// <summary>
    /// force weather as the same as other weather
    /// </summary>
    public void forceSameWeather(float percent, float timeScale) {
        isStay = false;
        // Converts progress into a countdown target: mTarTime 200 and percent 0.4 give 120. A
        // target above mCurTime would mean going backward, so it is logged and refused, though
        // isStay has already been cleared.
        float tarCurTime = mTarTime * (1 - percent);
        if (tarCurTime > mCurTime) {
            Debug.LogError("天气不能倒退，要求的天气进度小于当前进度");
            return;
        }
        this.timeScale = timeScale;
        isSpeedUp = true;
        mTarCurTime = tarCurTime;
    }
    /// <summary>
    /// just change the time passing speed, not change the material
    /// </summary>
    public void forceTimeScale(float timeScale, float tarCurTime = -1000) {
        // Any scale not meaningfully above 1 cancels a running speed-up instead.
        if (timeScale - 1 < 0.001f) {
            this.timeScale = 1f;
            isSpeedUp = false;
            return;
        }
        // -1000 marks that no time was given; the end of the countdown is used then.
        if (tarCurTime + 1000 < 0.001f) {
            tarCurTime = 0f;
        }
        mTarCurTime = tarCurTime;

        this.timeScale = timeScale;
        isSpeedUp = true;
    }

    public static void OpenRain(float aTarTime) {

        WeatherManager mgr = WeatherManager.GetWeatherManager();
        if (mgr == null)
            return;
        // Passing the same value twice starts the rain from the beginning; the speed-up ends on
        // the first frame because the scale is 1.
        mgr.forceWeather(WeatherManager.WeatherType.rain, aTarTime, aTarTime, false, false);

    }

    public static void OpenRain(float aCurTime, float aTarTime) {

        WeatherManager mgr = WeatherManager.GetWeatherManager();
        if (mgr == null)
            return;
        // The values are ordered so the current time never exceeds the total: (100, 30) becomes
        // (30, 100).
        if (aCurTime > aTarTime) {
            float swap = aCurTime;
            aCurTime = aTarTime;
            aTarTime = swap;
        }
        mgr.forceWeather(WeatherManager.WeatherType.rain, aCurTime, aTarTime, false, false);

    }

    public static void CloseRain() {
        WeatherManager mgr = WeatherManager.GetWeatherManager();
        if (mgr == null)
            return;
        // Stiff normal weather with isStay set freezes the countdown at 10 until another force
        // call.
        mgr.forceWeather(WeatherManager.WeatherType.normal, 10f, 10f, true, false);

    }


    public static WeatherManager GetWeatherManager() {
        WeatherManager mgr = UnityEngine.Object.FindObjectOfType(typeof(WeatherManager)) as WeatherManager;
        if (mgr != null) {
            // The found manager is re-enabled, since OnDisable clears rain and a disabled
            // component gets no Update.
            mgr.enabled = true;
            return mgr;
        }
        return null;
    }

    /// <summary>
    /// Attaches a manager to the object named terrain when none exists. It calls Start directly so
    /// the manager is prepared before it is returned, and returns null with an error when no
    /// terrain object is found.
    /// </summary>
    public static WeatherManager GetorCreateWeatherManager() {
        WeatherManager mgr = UnityEngine.Object.FindObjectOfType(typeof(WeatherManager)) as WeatherManager;
        if (mgr == null) {
            GameObject terrain = GameObject.Find("terrain");
            if (terrain != null) {
                mgr = terrain.gameObject.AddComponent<WeatherManager>();
                mgr.Start();
            }
        }
        if (mgr == null) {
            Debug.LogError("找不到terrain根节点，添加天气系统失败");
            return null;
        }
        mgr.enabled = true;
        return mgr;

    }


}
