/*
 * Unity camera component that holds the scene's lighting, post-effect, wind and quality settings
 * and pushes them to the engine. Each serialized field keeps the saved value. Its property setter
 * stores the value, then either forwards it to the lazily built Const object (mConst) or sets a
 * global shader property. Start runs once, also through ForceStart: it records the original screen
 * size, caches the camera in a static field, copies every field into Const via ConstInit, applies
 * the quality tier and sets baseline shader and QualitySettings values. The quality tier is
 * static, so SetQuality can be called before any camera exists and is applied when Start runs.
 * Lifecycle and LateUpdate calls pass straight through to Const.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes Unity run Start, OnEnable, OnDisable, OnDestroy and LateUpdate in the
/// editor too, so every setter and quality routine here can also run outside play mode.
/// </summary>
[AddComponentMenu("WELTEBEX/LightFaceEffect")]
[System.Reflection.Obfuscation(Exclude = true)]
[ExecuteInEditMode]
[HelpURL("http://203.0.113.10/doc/index.php?s=/page/5")]
public class LightFaceEffect : MonoBehaviour
{
    /// <summary>
    /// Start takes its mHero as the initial look-at target, and IsInStory hands that target back to
    /// its Hero when a story ends. Both paths and the quality-change notifications are skipped
    /// while this is null.
    /// </summary>
    public TerrainBehaviour tb;
    /// <summary>
    /// Static, so every instance shares the story flag. The IsInStory setter only updates the Const
    /// of the instance it is called on.
    /// </summary>
    public static bool _isInStory = false;
    private MonoBehaviour _weatherManager;
    public MonoBehaviour WeatherManager
    {
        set
        {
            // The quality tiers turn this weather manager on and off.
            _weatherManager = value;
        }
    }

    private float nightLevel = 0f;
    /// <summary>
    /// Set at the end of Start so that a later Start, from Unity or ForceStart, returns at once
    /// instead of rebuilding Const and reapplying quality.
    /// </summary>
    private bool _mIsStart;
    public bool allowGrassEffectRender;
    /// <summary>
    /// Like most properties below, the setter writes through mConst. On first use that builds Const
    /// and runs ConstInit, so setting a property before Start already creates the effect pipeline.
    /// </summary>
    public float NightLevel
    {
        get { return nightLevel; }
        set
        {
            nightLevel = value;
            mConst.NightLevel = value;
        }
    }

    [HideInInspector][SerializeField]
    Color nightBackGroundColor = Color.black;
    public Color NightBackGroundColor
    {
        get { return nightBackGroundColor; }
        set
        {
            nightBackGroundColor = value;
            mConst.NightBackGroundColor = value;
        }
    }

    /// <summary>
    /// The getter reads the shared static field. The setter returns early when the value is
    /// unchanged, so the look-at target is handed back to tb only on a real change to false.
    /// </summary>
    public bool IsInStory
    {
        get { return _isInStory; }
        set
        {
            if (_isInStory == value) return;
            _isInStory = value;
            mConst.isInStory = value;
            if(!value)
            {
                if(tb != null)
                {
                    tb.Hero = mLookAtTarget;
                }
            }
        }
    }

    /// <summary>
    /// Gives callers a way to initialise before Unity's own Start. The _mIsStart guard makes the
    /// later automatic Start a no-op.
    /// </summary>
    public void ForceStart()
    {
        Start();
    }
    [HideInInspector][SerializeField]
    float roleLightAdjust = 1.0f;
    public float RoleLightAdjust
    {
        get { return roleLightAdjust; }
        set 
        { 
            roleLightAdjust = value;
            // Goes straight to a global shader float and not through Const, so it affects every
            // material that reads _roleLightAdjust, not just this camera.
            Shader.SetGlobalFloat("_roleLightAdjust", roleLightAdjust);
        }
    }

    [SerializeField]
    Color sceneSpecColor = Color.white;
    [HideInInspector][SerializeField]
    float roleDiffuseStr = 1.0f;
    public float RoleDiffuseStr
    {
        get { return roleDiffuseStr; }
        set
        {
            roleDiffuseStr = value;
            Shader.SetGlobalFloat("_RoleDiffuseStr", roleDiffuseStr);
        }
    }

    public Color SceneSpecColor
    {
        get { return sceneSpecColor; }
        set 
        { 
			sceneSpecColor = value;
			Shader.SetGlobalColor("_SceneSpecColor", sceneSpecColor);
        }
    }

    /// <summary>
    /// Stored and serialized only. Neither the setter nor Start pushes it anywhere.
    /// </summary>
    [SerializeField]
    bool openSceneSpec = false;
    public bool OpenSceneSpec
    {
        get { return openSceneSpec; }
        set { openSceneSpec = value; }
    }

    [HideInInspector][SerializeField]
    float _globalBrightness = 1f;
    public float GlobalBrightness
    {
        get { return _globalBrightness; }
        set
        {
            _globalBrightness = value;
            // Shaders receive the inverse of the brightness. For example 1 sends 0, and 0.8 sends
            // 0.2. Start sends the same inverted value.
            Shader.SetGlobalFloat("_globalBrightness", 1 - _globalBrightness);
        }
    }

    /// <summary>
    /// Static and assigned in Start, so it refers to the camera of whichever instance ran Start
    /// most recently. SetQuality and the quality tiers rely on it.
    /// </summary>
    private static Camera _mainCamera;
    public static Camera MainCamera
    {
        get { return _mainCamera; }
    }

    private Const _mConst;
    public Const mConst
    {
        get
        {
            // The field is assigned before ConstInit runs. ConstInit reads mConst many times, and
            // those reads get this same object instead of recursing.
            if (_mConst == null)
            {
                _mConst = new Const(this.gameObject.transform);
                ConstInit();
            }
            return _mConst;
        }
    }

    /// <summary>
    /// Until a camera with this component has run Start, only the static tier is stored, and Start
    /// applies it later. Otherwise the TerrainXQulity setter already applies a changed tier, and
    /// the explicit SetCorrectQuality call then applies it again. An unchanged tier still gets
    /// reapplied by that call.
    /// </summary>
    public static void SetQuality(TerrainXQualityLevel quality, bool isForLogin = false)
    {
        if(_mainCamera == null)
        {
            mTerrainXQuality = quality;
			return;
        }
		LightFaceEffect mLightFaceEffect = _mainCamera.GetComponent<LightFaceEffect>();
		if(mLightFaceEffect == null)
		{
			mTerrainXQuality = quality;
			return;
		}
		mLightFaceEffect.TerrainXQulity = quality;
        mLightFaceEffect.SetCorrectQuality();
    }

    public static TerrainXQualityLevel GetQuality()
    {
        return mTerrainXQuality;
    }

    /// <summary>
    /// Static, so the chosen tier outlives scene loads and is shared by every instance. It defaults
    /// to the highest tier.
    /// </summary>
    private static TerrainXQualityLevel mTerrainXQuality = TerrainXQualityLevel.Wonderful;
    public TerrainXQualityLevel TerrainXQulity
    {
        get { return mTerrainXQuality; }
        set
        {
            if (mTerrainXQuality != value)
            {
                mTerrainXQuality = value;
                SetCorrectQuality();
            }
        }
    }

    /// <summary>
    /// None marks that no tier has been applied yet in this process. SetCorrectQuality compares
    /// against it to decide whether Const and tb must hear about a change.
    /// </summary>
    private static TerrainXQualityLevel _lastQualitySetting = TerrainXQualityLevel.None;
    public static TerrainXQualityLevel LastQualitySetting
    {
        get { return _lastQualitySetting; }
    }

    /// <summary>
    /// The -1 sentinel lets Start record the native screen size only once per process. Later
    /// Screen.SetResolution calls in the quality tiers therefore always scale from the original
    /// size instead of compounding.
    /// </summary>
    private static int mOriScreenWidth = -1;
    private static int mOriScrrenHeight = -1;
    /// <summary>
    /// Minimum width the two top tiers allow on mobile. A smaller computed width is raised to this,
    /// with the height following the original aspect ratio.
    /// </summary>
    private const int _FRONTQUALITY_MINWIDTH_ = 1280;

    [SerializeField]
    bool lightEffectEnable = true;
    public bool LightEffectEnable
    {
        get { return lightEffectEnable; }
        set
        {
            lightEffectEnable = value;
            mConst.LightEffectEnable = lightEffectEnable;
        }
    }

    [SerializeField]
    bool allowWaterGrab = false;
    public bool AllowWaterGrab
    {
        get { return allowWaterGrab; }
        set
        {
            allowWaterGrab = value;
            mConst.AllowWaterGrab = value;
        }
    }

    [SerializeField]
    bool allowBattleFog = false;
    public bool AllowBattleFog
    {
        get { return allowBattleFog; }
        set
        {
            // Returns early when the value is unchanged, so Const is told only about real toggles
            // of the battle fog.
            if (allowBattleFog == value) return;

            allowBattleFog = value;
            mConst.AllowBattleFog = value;
        }
    }

    public Texture2D fogTexture = null;

    [SerializeField]
    bool allowFirstLightfaceTarget = false;
    public bool AllowFirstLightfaceTarget
    {
        get { return allowFirstLightfaceTarget; }
        set
        {
            if (allowFirstLightfaceTarget == value) return;
            allowFirstLightfaceTarget = value;
            mConst.AllowFirstLightfaceTarget = value;
        }
    }
    [SerializeField]
    bool allowSecondLightfaceTarget = false;
    public bool AllowSecondLightfaceTarget
    {
        get { return allowSecondLightfaceTarget; }
        set
        {
            if (allowSecondLightfaceTarget == value) return;
            allowSecondLightfaceTarget = value;
            mConst.AllowSecondLightfaceTarget = value;
        }
    }
    /// <summary>
    /// Read straight from Const, so it reflects whatever camera Const has set up.
    /// </summary>
    public Camera LightFaceCamera
    {
        get
        {
            return mConst.LightFaceCamera;
        }
    }

    [SerializeField]
    Transform mLookAtTarget;
    public Transform LookAtTarget
    {
        get { return mLookAtTarget; }
        set 
        {
            mLookAtTarget = value;
            mConst.LookAtTarget = mLookAtTarget;
        }
    }

    /// <summary>
    /// Defaults that the Wonderful and High tiers copy into the live properties. Mid reuses only
    /// the light-face default, and FakeMid and Low force these features off.
    /// </summary>
    public bool defaultLightfaceEnable;
    public bool defaultAllowWaterGrab;
    public bool defaultGlowEnable;
    public bool defaultDOFEnable;
    public bool defaultHDRToneMappig;
    public bool defaultAllowFirstLightfaceTarget;
    public bool defaultAllowSecondLightfaecTarget;

    /// <summary>
    /// Copied into Const only in ConstInit. SetOrthographicSize below passes a size straight to
    /// Const and leaves this field unchanged.
    /// </summary>
    public int orthographicSize = 25;
    public int shadowOrthographicSize = 25;
    public int ScreenWidth
    {
        get { return mConst.ScreenWidth; }
    }
    public int ScreenHeight
    {
        get { return mConst.ScreenHeight; }
    }

    public void SetOrthographicSize(int size)
    {
        mConst.SetOrthographicSize(size);
    }

    public void SetShadowOrthographicSize(int size)
    {
        mConst.SetShadowOrthographicSize(size);
    }
    [HideInInspector][SerializeField]
    Color mFirstLightFaceBackColor = new Color(0, 0, 0, 1);
    public Color FirstLightFaceBackColor
    {
        get { return mFirstLightFaceBackColor; }
        set
        {
            mFirstLightFaceBackColor = value;
            mConst.FirstLightFaceBackColor = mFirstLightFaceBackColor;
        }
    }
    [HideInInspector][SerializeField]
    Color mSecondLightFaceBackColor = Color.gray;
    public Color SecondLightFaceBackColor
    {
        get { return mSecondLightFaceBackColor; }
        set
        {
            mSecondLightFaceBackColor = value;
            mConst.SecondLightFaceBackColor = mSecondLightFaceBackColor;
        }
    }
    [HideInInspector][SerializeField]
    DayAndNightManager _dayNightManager = new DayAndNightManager();
    public DayAndNightManager DayNightManager
    {
        get{return _dayNightManager;}
    }

    //-------------------------------------glow------------------------------------------------//
    [HideInInspector][SerializeField]
    bool _glowEnable;
    public bool GlowEnable
    {
        get { return _glowEnable; }
        set
        {
            _glowEnable = value;
            mConst.GlowEnable = _glowEnable;
        }
    }
    [HideInInspector][SerializeField]
    float _glowIntensity = 0.5f;
    public float GlowIntensity
    {
        get { return _glowIntensity; }
        set
        {
            _glowIntensity = value;
            mConst.Intensity = _glowIntensity;
        }
    }
    [HideInInspector][SerializeField]
    float _glowThreshold = 0.2f;
    public float GlowThreshhold
    {
        get { return _glowThreshold; }
        set
        {
            _glowThreshold = value;
            mConst.Threshold = _glowThreshold;
        }
    }
    [HideInInspector][SerializeField]
    Color _glowThresholdColor = Color.white;
    public Color GlowThreshholdColor
    {
        get { return _glowThresholdColor; }
        set
        {
            _glowThresholdColor = value;
            mConst.ThresholdColor = _glowThresholdColor;
        }
    }
    [HideInInspector][SerializeField]
    int _glowBlurIterations = 1;
    public int GlowBlurIterations
    {
        get { return _glowBlurIterations; }
        set
        {
            _glowBlurIterations = value;
            mConst.BlurIterations = _glowBlurIterations;
        }
    }
    [HideInInspector][SerializeField]
    float _glowSepBlurSpread = 2.0f;
    public float GlowSepBlurSpread
    {
        get { return _glowSepBlurSpread; }
        set
        {
            _glowSepBlurSpread = value;
            mConst.SepBlurSpread = _glowSepBlurSpread;
        }
    }

    //-------------------------------------Lutify------------------------------------------------//
    bool _lutifyEnable;
    public bool LutifyEnable
    {
	    get { return _lutifyEnable; }
	    set 
        {
	        _lutifyEnable = value;
	        mConst.LutifyEnable = value;
	    }
    }

    Texture2D _lutifyTexture;
    
    public Texture2D LutifyTexture
    {
	    get { return _lutifyTexture; }
	    set 
        { 
	        _lutifyTexture = value; 
	        mConst.mLookUpTexture = _lutifyTexture;
	    }
    }

    private float _lutifyBlend = 1.0f;
    
    public float LutifyBlend
    {
	    get { return _lutifyBlend;}
	    set { _lutifyBlend = value; mConst.mLutifyBlend = value;}
    }

    /// <summary>
    /// Presets found by LoadLutifyPreset, matched against each texture's asset name.
    /// </summary>
    [SerializeField]
    Texture2D[] _lutifyTextures;

    public enum LutifyPresetID
    {
        l_1800,
        l_Haunted,
        
    }

    public void LoadLutifyPreset(LutifyPresetID id)
    {
	   
        string presetName = id.ToString();
        // Drops the two-character prefix from the enum name. For example l_Haunted becomes
        // "Haunted" and l_1800 becomes "1800". If no texture has that name, the current look-up
        // texture is left as it is.
        presetName =  presetName.Substring(2, presetName.Length - 2);
        for (int i =0; i < _lutifyTextures.Length; i++)
        {
            if (_lutifyTextures[i].name == presetName)
            {
                // Goes through the property so Const receives the new texture too.
                LutifyTexture = _lutifyTextures[i];
                return;
            }
        }
       
    }
    //----------------------------------------------------------------------------------------------//
    [HideInInspector][SerializeField] bool flash = false;
    public bool FlashEnable
    {
        get { return flash; }
        set 
        { 
            flash = value;
            mConst.FlashEnable = value;
        }
    }

    [HideInInspector][SerializeField] float flashIntensity = 1.0f;
    public float FlashIntensity
    {
        get { return flashIntensity; }
        set 
        {
            flashIntensity = value;
            mConst.mFlashIntensity = value;
        }
    }

    /// <summary>
    /// Stored and serialized only. Nothing here sends it to Const or to shaders.
    /// </summary>
    [HideInInspector][SerializeField] float mRoleShadowAttane = 1.0f;
    public float RoleShadowAtten
    {
        get { return mRoleShadowAttane; }
        set { mRoleShadowAttane = value; }
    }

    /// <summary>
    /// The DOF fields hold the serialized values pushed in ConstInit. The matching getters read
    /// back from Const, so they show Const's live state rather than these fields.
    /// </summary>
    [HideInInspector][SerializeField]
    Transform mDOFTarget;
    [HideInInspector][SerializeField] bool mDOFEnable = true;
    [HideInInspector][SerializeField] bool mDOFNeedTarget = true;
    [HideInInspector][SerializeField] float mDOFDistance = 10.0f;
    [HideInInspector][SerializeField] float mDOFMaxBlueRate = 1.5f;
    [HideInInspector][SerializeField] int mDOFFarthestDistance = 80;
    [HideInInspector][SerializeField] Vector2 mDOFNearDis = new Vector2(10,20);
    [HideInInspector][SerializeField] Vector2 mDOFFarDis = new Vector2(20,50);
    public int FarthestDistance
    {
        get { return mConst.FarthestDistance;}
        set
        {
            mDOFFarthestDistance = value;
            mConst.FarthestDistance = value;
        }
    }
    public Transform DOFTarget
    {
        get { return mConst.DOFTarget; }
        set 
        {
            mDOFTarget = value;
            mConst.DOFTarget = value;
        }
    }
    public bool DOFNeedTarget
    {
        get { return mConst.DOFNeedtarget; }
        set
        {
            mDOFNeedTarget = value;
            mConst.DOFNeedtarget = value;
        }
    }
    public float DOFDistance
    {
        get { return mConst.DOFDistance; }
        set
        {
            mDOFDistance = value;
            mConst.DOFDistance = value;
        }
    }
    public bool DOFEnable
    {
        get { return mConst.DOFEnable; }
        set
        {
            mDOFEnable = value;
            mConst.DOFEnable = value;
        }
    }
    public float DOFMaxBlurRate
    {
        get { return mConst.DOFMaxBlurRate; }
        set
        {
            mDOFMaxBlueRate = value;
            mConst.DOFMaxBlurRate = value;
        }
    }
    public Vector2 DOFNearestDis
    {
        get { return mConst.DOFNearestDis; }
        set
        {
            mDOFNearDis = value;
            mConst.DOFNearestDis = value;
        }
    }
    public Vector2 DOFFarthestDis
    {
        get { return mConst.DOFFarthestDis; }
        set
        {
            mDOFFarDis = value;
            mConst.DOFFarthestDis = value;
        }
    }
    private bool _inStoryEditor=false;
    /// <summary>
    /// Write-only. Each assignment switches Const's DOF editor mode.
    /// </summary>
    public bool InStoryEditor
    {
        set
        {
            _inStoryEditor = value;
            mConst.EnableDOFEditorMode(_inStoryEditor);
        }
    }

    [HideInInspector][SerializeField]
    Vector2 _windDir = new Vector2(1,0);
    public Vector2 WindDir
    {
        get { return _windDir; }
        set 
        { 
            _windDir = value;
            // The Vector2-to-Vector4 conversion fills z and w with 0, so shaders see (x, y, 0, 0).
            Shader.SetGlobalVector("_windDir", (Vector4)_windDir);
        }
    }

	[HideInInspector][SerializeField]
	float _windSpeed = 0;
	public float WindSpeed
	{
	    get { return _windSpeed; }
		set
		{
			_windSpeed = value;
			Shader.SetGlobalFloat("_gWindSpeed", _windSpeed);
		}
	}

    [HideInInspector][SerializeField] bool mTonemapEnable = false;
    public bool ToneMappingEnable
    {
        get { return mTonemapEnable; }
        set 
        {
            mTonemapEnable = value;
            mConst.ToneMappingEnable = mTonemapEnable;
        }
    }

    [HideInInspector][SerializeField] bool mSimpleMappingEnable = false;
    public bool SimpleMappingEnable
    {
        get { return mSimpleMappingEnable; }
        set 
        { 
            mSimpleMappingEnable = value;
            mConst.Simplemapping = mSimpleMappingEnable;
        }
    }

    [HideInInspector][SerializeField] float mLumen = 0.5f;
    public float Lumen
    {
        get { return mLumen; }
        set 
        {
            // Negative values are clamped to 0. For example -0.3 is stored and forwarded as 0.
            mLumen = value >= 0 ? value : 0;
            mConst.Lumen = mLumen;
        }
    }

    [HideInInspector][SerializeField] float mTempreture = 0.0f;
    public float Tempreture
    {
        get { return mTempreture; }
        set
        {
            mTempreture = value;
            mConst.Tempreture = mTempreture;
        }
    }

    [HideInInspector][SerializeField] float mExposure = 1.0f;
    public float Exposure
    {
        get { return mExposure; }
        set
        {
            mExposure = value;
            mConst.Exposure = mExposure;
        }
    }

    private float sceneBrightness = 0;
    public float SceneBrightness
    {
        get { return sceneBrightness; }
        set
        {
            sceneBrightness = value;
            Shader.SetGlobalFloat("_SceneBrightness", sceneBrightness);
        }
    }

    public ObjectBehaviourManager objBehaviourManager;

    [HideInInspector][SerializeField] GameObject[] _showHideGos;

    /// <summary>
    /// Each read registers a one-shot image effect and returns the texture at once. The texture is
    /// filled only when that effect runs on a later rendered frame, so reading it in the same frame
    /// gives the previous contents.
    /// </summary>
    public Texture ScreenShot
    {
        get
        {
            if (_screenShot == null)
            {
                // Allocated once at the screen size current at first use, with no depth buffer,
                // and reused on later reads.
                _screenShot = new RenderTexture(Screen.width, Screen.height, 0);
            }
            AddImageEffect(new EffectImage(GetScreenShotTexture));
            return _screenShot;
        }
    }
    RenderTexture _screenShot = null;

    [SerializeField] [HideInInspector]
    bool _dontChangeFarClip = false;
    public bool DontChangeFarClip
    {
        get { return _dontChangeFarClip; }
        set { _dontChangeFarClip = value; }
    }

    /// <summary>
    /// Baseline settings applied at the end of Start: shadows off, short shadow distance, no vsync,
    /// soft particles or realtime reflection probes. It needs _mainCamera to be set already.
    /// </summary>
    public void LightSettingInit()
    {
        QualitySettings.shadows = ShadowQuality.Disable;
        QualitySettings.shadowResolution = ShadowResolution.Low;
        QualitySettings.shadowDistance = 15.0f;
        QualitySettings.softParticles = false;
        QualitySettings.vSyncCount = 0;
        QualitySettings.realtimeReflectionProbes = false;
        // Looked up by name each time. Without an object named "sun", only the sun-light step is
        // skipped.
        GameObject mSunNode = GameObject.Find("sun");

        if (mSunNode != null)
        {
            mSunNode.GetComponent<Light>().shadows = LightShadows.None;
        }
        // Makes sure layer 27 is rendered. For example a culling mask of 0x1 becomes 0x08000001,
        // and a mask that already has the bit is left unchanged.
        if ((_mainCamera.cullingMask & (1 << 27)) == 0)
        {
            _mainCamera.cullingMask |= (1 << 27);
        }

		// DontChangeFarClip lets a scene keep its own far plane instead of the fixed 110.
		if(!_dontChangeFarClip)
		{
			_mainCamera.farClipPlane = 110;
		}
        _mainCamera.allowHDR = false;
    }

    /// <summary>
    /// Order matters here. _mainCamera must be cached before ConstInit, SetCorrectQuality and
    /// LightSettingInit, because all three read it.
    /// </summary>
    private void Start()
    {
        if (_mIsStart)
            return;
        if(tb != null)
        {
            mLookAtTarget = tb.mHero;
        }
        _dayNightManager.Init();
        // Only the first Start in the process records the size, which is still the native one,
        // before any tier calls Screen.SetResolution.
        if (mOriScreenWidth < 0)
            mOriScreenWidth = Screen.width;
        if (mOriScrrenHeight < 0)
            mOriScrrenHeight = Screen.height;
        _mainCamera = this.GetComponent<Camera>();
        ConstInit();

        SetCorrectQuality();
        // SetCorrectQuality does not notify tb on the first application of a tier, so Start
        // notifies it here.
        if (tb != null)
            tb.OnQualityChange();

        //role light adjust
        Shader.SetGlobalFloat("_roleLightAdjust", roleLightAdjust);
        // Baseline global shader values. Wind direction comes from the serialized field, while
        // wind speed starts at 1 whatever the WindSpeed field holds.
        Shader.SetGlobalFloat("_lightFill", 1.0f);
        Shader.SetGlobalFloat("_RainSmoothAdd", 1.0f);
		Shader.SetGlobalFloat("_RoleDiffuseStr", roleDiffuseStr);
        Shader.SetGlobalFloat("_globalBrightness", 1 - GlobalBrightness);
        Shader.SetGlobalFloat("_SceneDarkness", 1.0f);
		Shader.SetGlobalFloat("_SceneBrightness", SceneBrightness);
        Shader.SetGlobalVector("_windDir", (Vector4)_windDir);
        Shader.SetGlobalFloat("_gSwing", 1.0f);
		Shader.SetGlobalFloat("_gWindSpeed", 1.0f);
        LightSettingInit();
        // Runs after the quality tier has been pushed to Const, so Const checks its post-effect
        // renderer against the final settings.
        mConst.CheckPostEffectRender();
        _mIsStart = true;
    }

    /// <summary>
    /// Runs twice when mConst is first read before Start, for example from OnEnable: once from the
    /// lazy getter and once from Start. Each run re-copies every serialized field and calls
    /// Const.Start again.
    /// </summary>
    private void ConstInit()
    {
        // An existing PostEffectRender on this object is reused and pointed at this Const.
        // Otherwise Const adds one itself.
        mConst.postEffectRender = GetComponent<PostEffectRender>();
        if (mConst.postEffectRender == null)
        {
            mConst.AddPostEffectRender();
        }
        else
        {
            mConst.postEffectRender.mConst = mConst;
        }
        mConst.TerrainXQulity = TerrainXQulity;
        mConst.NightLevel = NightLevel;
        mConst.NightBackGroundColor = NightBackGroundColor;
        mConst.MainCamera = this.GetComponent<Camera>();
        mConst.LightEffectEnable = lightEffectEnable;
        mConst.AllowWaterGrab = allowWaterGrab;
        mConst.AllowBattleFog = allowBattleFog;
        mConst.fogTexture = fogTexture;
        mConst.AllowFirstLightfaceTarget = allowFirstLightfaceTarget;
        mConst.AllowSecondLightfaceTarget = allowSecondLightfaceTarget;
        mConst.FirstLightFaceBackColor = mFirstLightFaceBackColor;
        mConst.SecondLightFaceBackColor = mSecondLightFaceBackColor;
        mConst.LookAtTarget = mLookAtTarget;
        mConst.OrthographicSize = orthographicSize;
        mConst.ShadowOrthographicSize = shadowOrthographicSize;
        mConst.GlowEnable = _glowEnable;
        mConst.Intensity = _glowIntensity;
        mConst.Threshold = _glowThreshold;
        mConst.ThresholdColor = _glowThresholdColor;
        mConst.BlurIterations = _glowBlurIterations;
        mConst.SepBlurSpread = _glowSepBlurSpread;
        mConst.FlashEnable = flash;
        mConst.mFlashIntensity = flashIntensity;
        mConst.DOFEnable = mDOFEnable;
        mConst.DOFNeedtarget = mDOFNeedTarget;
        // Keeps a DOF target Const already has and only falls back to the look-at target when it
        // has none.
        mConst.DOFTarget = (mConst.DOFTarget == null) ? mLookAtTarget : mConst.DOFTarget;
        mConst.DOFDistance = mDOFDistance;
        mConst.LutifyEnable = _lutifyEnable;
        mConst.mLookUpTexture = _lutifyTexture;
        mConst.mLutifyBlend = _lutifyBlend;
        mConst.DOFMaxBlurRate = mDOFMaxBlueRate;
        mConst.FarthestDistance = mDOFFarthestDistance;
        mConst.DOFNearestDis = mDOFNearDis;
        mConst.DOFFarthestDis = mDOFFarDis;
        mConst.ToneMappingEnable = mTonemapEnable;
        mConst.Tempreture = mTempreture;
        mConst.Exposure = mExposure;
        mConst.Simplemapping = mSimpleMappingEnable;
        mConst.Lumen = mLumen;
        mConst.Start();
    }

    /// <summary>
    /// Unity calls OnEnable before Start, so on a fresh object this is usually where mConst is
    /// first read and Const is created.
    /// </summary>
    private void OnEnable()
    {
        mConst.OnEnable();
    }

    private void OnDisable()
    {
        mConst.OnDisable();
    }

    private void OnDestroy()
    {
        mConst.OnDestroy();
    }

    /// <summary>
    /// Lets editor code drive one frame of Const's per-frame work outside play mode.
    /// </summary>
    public void EditorUpdate()
    {
        LateUpdate();
    }

    private void LateUpdate()
    {
        mConst.LateUpdate();
    }

    public void AddImageEffect(EffectImage effect)
    {
        mConst.AddImageEffect(effect);
    }

    public void RemoveImageEffect(EffectImage effect)
    {
        mConst.RemoveImageEffect(effect);
    }

    /// <summary>
    /// Turns on all shadows at 75 units with soft shadows on the "sun" light. CloseARShadow
    /// restores the same values LightSettingInit uses.
    /// </summary>
    public static void OpenARShadow()
    {
        QualitySettings.shadows = ShadowQuality.All;
        QualitySettings.shadowResolution = ShadowResolution.Low;
        QualitySettings.shadowDistance = 75.0f;
        GameObject mSunNode = GameObject.Find("sun");
        if (mSunNode != null)
        {
            mSunNode.GetComponent<Light>().shadows = LightShadows.Soft;
        }
    }

    public static void CloseARShadow()
    {
        QualitySettings.shadows = ShadowQuality.Disable;
        QualitySettings.shadowResolution = ShadowResolution.Low;
        QualitySettings.shadowDistance = 15.0f;
        GameObject mSunNode = GameObject.Find("sun");
        if (mSunNode != null)
        {
            mSunNode.GetComponent<Light>().shadows = LightShadows.None;
        }
    }

    #region quality setting

    /// <summary>
    /// The highest tier. It differs from SetHighQuality only in the 401 scale factor for mobile
    /// resolution.
    /// </summary>
    private void SetWonderfulQuality()
    {
        LightEffectEnable = defaultLightfaceEnable;
        GlowEnable = defaultGlowEnable;
        DOFEnable = defaultDOFEnable;
        ToneMappingEnable = defaultHDRToneMappig;
        Shader.globalMaximumLOD = 300;
        QualitySettings.masterTextureLimit = 0;
        if (!Const.IsMobilePlatform())
        {
            // On desktop it keeps the native resolution and enables a depth texture, 8x MSAA and
            // four-bone skinning.
            _mainCamera.depthTextureMode = DepthTextureMode.Depth;
            QualitySettings.antiAliasing = 8;
            _mainCamera.allowMSAA = true;
            QualitySettings.blendWeights = BlendWeights.FourBones;
        }
        else
        {
            _mainCamera.depthTextureMode = DepthTextureMode.None;
            // Scales the native size by 401 over the screen dpi, with integer math before the
            // float division. For example 2400x1080 at 480 dpi gives 962400/480 = 2005 by
            // 433080/480 = 902.
            int newW = (int)((mOriScreenWidth * 401) / Screen.dpi);
            int newH = (int)((mOriScrrenHeight * 401) / Screen.dpi);
            // A factor above the dpi would enlarge the screen, so then the native size is kept.
            // For example 401 at 300 dpi keeps 2400x1080.
            if (newW > mOriScreenWidth || newH > mOriScrrenHeight)
            {
                newW = mOriScreenWidth;
                newH = mOriScrrenHeight;
            }
            //保证长宽比不变
            if (newW < _FRONTQUALITY_MINWIDTH_ || newH < _FRONTQUALITY_MINWIDTH_ / (float)mOriScreenWidth * mOriScrrenHeight)
            {
                // Reached when the width falls under 1280, or the height under what 1280 would
                // need at the native aspect ratio. For example 2400x1080 at 800 dpi gives 1203
                // wide, so it becomes 1280 and 1280*1080/2400 = 576.
                newW = _FRONTQUALITY_MINWIDTH_;
                newH = _FRONTQUALITY_MINWIDTH_ * mOriScrrenHeight / mOriScreenWidth;
            }
            // Also passed to the post-effect renderer, if one exists, so its buffers match the new
            // resolution.
            Screen.SetResolution(newW, newH, true);
            if (mConst.postEffectRender)
            {
                mConst.postEffectRender.SetResolution(newW, newH, true);
            }
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.antiAliasing = 0;
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
            QualitySettings.billboardsFaceCameraPosition = false;
            _mainCamera.allowMSAA = false;
        }
        // Shared tail for both platforms. AllowWaterGrab goes through its property so Const is
        // updated.
        QualitySettings.lodBias = 1.5f;
        QualitySettings.particleRaycastBudget = 512;
        AllowWaterGrab = defaultAllowWaterGrab;

        if (_weatherManager != null)
            _weatherManager.enabled = true;
    }

    /// <summary>
    /// Same steps as SetWonderfulQuality with a factor of 375. For example 2400x1080 at 480 dpi
    /// gives 1875 by 843 before the 1280 floor check.
    /// </summary>
    private void SetHighQuality()
    {
        LightEffectEnable = defaultLightfaceEnable;
        GlowEnable = defaultGlowEnable;
        DOFEnable = defaultDOFEnable;
        ToneMappingEnable = defaultHDRToneMappig;
        Shader.globalMaximumLOD = 300;
        QualitySettings.masterTextureLimit = 0;
        if (!Const.IsMobilePlatform())
        {
            _mainCamera.depthTextureMode = DepthTextureMode.Depth;
            QualitySettings.antiAliasing = 8;
            _mainCamera.allowMSAA = true;
            QualitySettings.blendWeights = BlendWeights.FourBones;
        }
        else
        {
            _mainCamera.depthTextureMode = DepthTextureMode.None;
            int newW = (int)((mOriScreenWidth * 375) / Screen.dpi);
            int newH = (int)((mOriScrrenHeight * 375) / Screen.dpi);
            if (newW > mOriScreenWidth || newH > mOriScrrenHeight )
            {
                newW = mOriScreenWidth;
                newH = mOriScrrenHeight;
            }
            //保证长宽比不变
            if (newW < _FRONTQUALITY_MINWIDTH_ || newH < _FRONTQUALITY_MINWIDTH_ / (float)mOriScreenWidth * mOriScrrenHeight)
            {
                newW = _FRONTQUALITY_MINWIDTH_;
                newH = _FRONTQUALITY_MINWIDTH_ * mOriScrrenHeight / mOriScreenWidth;
            }
            Screen.SetResolution(newW, newH, true);
            if (mConst.postEffectRender)
            {
                mConst.postEffectRender.SetResolution(newW, newH, true);
            }
            QualitySettings.blendWeights = BlendWeights.OneBone;
            QualitySettings.antiAliasing = 0;
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
            QualitySettings.billboardsFaceCameraPosition = false;
            _mainCamera.allowMSAA = false; 
        }
        QualitySettings.lodBias = 1.5f;
        QualitySettings.particleRaycastBudget = 512;
        AllowWaterGrab = defaultAllowWaterGrab;

        if (_weatherManager != null)
            _weatherManager.enabled = true;
    }

    /// <summary>
    /// Turns glow, DOF and water grab off and drops the shader LOD to 200. The lodBias of 1.25 and
    /// particle raycast budget of 256 sit between the top tiers and FakeMid.
    /// </summary>
    private void SetMidQuality()
    {
        LightEffectEnable = defaultLightfaceEnable;
        GlowEnable = false;
        DOFEnable = false;
        Shader.globalMaximumLOD = 200;
        _mainCamera.depthTextureMode = DepthTextureMode.None;
        AllowWaterGrab = false;
        if (Const.IsMobilePlatform())
        {
            // Factor 310, with no 1280 floor. For example 2400x1080 at 480 dpi gives 744000/480 =
            // 1550 by 697.
            int newW = (int)((mOriScreenWidth * 310) / Screen.dpi);
            int newH = (int)((mOriScrrenHeight * 310) / Screen.dpi);
            if (newW > mOriScreenWidth || newH > mOriScrrenHeight) //如果不需要缩放,对这个缩放的操作置空
            {
                newW = mOriScreenWidth;
                newH = mOriScrrenHeight;
            }
            // Exchanges width and height with three XORs when the current screen is taller than
            // wide. In that case 1550x697 becomes 697x1550, so the request follows the current
            // orientation instead of the one recorded in Start.
            if (Screen.height > Screen.width)
            {
                newW = newW ^ newH;
                newH = newW ^ newH;
                newW = newW ^ newH;
            }
            Screen.SetResolution(newW, newH, true);
            if (mConst.postEffectRender)
            {
                mConst.postEffectRender.SetResolution(newW, newH, true);
            }
            QualitySettings.antiAliasing = 0;
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
            QualitySettings.billboardsFaceCameraPosition = false;
            _mainCamera.allowMSAA = false; 
            QualitySettings.masterTextureLimit = 0;
        }
        else
        {
            // On desktop a depth texture is turned back on after the earlier line set None.
            QualitySettings.antiAliasing = 8;
            _mainCamera.allowMSAA = true;
            QualitySettings.masterTextureLimit = 0;
            _mainCamera.depthTextureMode = DepthTextureMode.Depth;
        }
        QualitySettings.lodBias = 1.25f;
        QualitySettings.particleRaycastBudget = 256;
        QualitySettings.blendWeights = BlendWeights.OneBone;
        if (_weatherManager != null)
            _weatherManager.enabled = true;
    }

    /// <summary>
    /// Like SetMidQuality but with light-face effects off, shader LOD 170, a mobile factor of 300,
    /// lodBias 1.0 and a particle raycast budget of 128.
    /// </summary>
    private void SetFakeMidQuality()
    {
        LightEffectEnable = false;
        GlowEnable = false;
        DOFEnable = false;
        Shader.globalMaximumLOD = 170;
        _mainCamera.depthTextureMode = DepthTextureMode.None;
        AllowWaterGrab = false;
        if (Const.IsMobilePlatform())
        {
            int newW = (int)((mOriScreenWidth * 300) / Screen.dpi);
            int newH = (int)((mOriScrrenHeight * 300) / Screen.dpi);
            if (newW > mOriScreenWidth || newH > mOriScrrenHeight) //如果不需要缩放,对这个缩放的操作置空
            {
                newW = mOriScreenWidth;
                newH = mOriScrrenHeight;
            }
            if (Screen.height > Screen.width)
            {
                newW = newW ^ newH;
                newH = newW ^ newH;
                newW = newW ^ newH;
            }
            Screen.SetResolution(newW, newH, true);
            if (mConst.postEffectRender)
            {
                mConst.postEffectRender.SetResolution(newW, newH, true);
            }
            QualitySettings.antiAliasing = 0;
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
            QualitySettings.billboardsFaceCameraPosition = false;
            _mainCamera.allowMSAA = false; 
            QualitySettings.masterTextureLimit = 0;
        }
        else
        {
            QualitySettings.antiAliasing = 8;
            _mainCamera.allowMSAA = true;
            QualitySettings.masterTextureLimit = 0;
            _mainCamera.depthTextureMode = DepthTextureMode.Depth;
        }
        QualitySettings.lodBias = 1.0f;
        QualitySettings.particleRaycastBudget = 128;
        QualitySettings.blendWeights = BlendWeights.OneBone;
        if (_weatherManager != null)
            _weatherManager.enabled = true;
    }

    /// <summary>
    /// Lowest tier: shader LOD 150 and the same mobile scaling as FakeMid. Unlike the other tiers
    /// it leaves the weather manager alone, and on mobile it does not set masterTextureLimit.
    /// </summary>
    private void SetLowQuality()
    {
        LightEffectEnable = false;
        GlowEnable = false;
        DOFEnable = false;
        Shader.globalMaximumLOD = 150;
        _mainCamera.depthTextureMode = DepthTextureMode.None;
        AllowWaterGrab = false;
        if (Const.IsMobilePlatform())
        {
            int newW = (int)((mOriScreenWidth * 300) / Screen.dpi);
            int newH = (int)((mOriScrrenHeight * 300) / Screen.dpi);
            if (newW > mOriScreenWidth || newH > mOriScrrenHeight) //如果不需要缩放,对这个缩放的操作置空
            {
                newW = mOriScreenWidth;
                newH = mOriScrrenHeight;
            }
            if (Screen.height > Screen.width)
            {
                newW = newW ^ newH;
                newH = newW ^ newH;
                newW = newW ^ newH;
            }
            Screen.SetResolution(newW, newH, true);
            if (mConst.postEffectRender)
            {
                mConst.postEffectRender.SetResolution(newW, newH, true);
            }
            QualitySettings.antiAliasing = 0;
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
            QualitySettings.billboardsFaceCameraPosition = false;
            _mainCamera.allowMSAA = false; 
        }
        else
        {
            QualitySettings.antiAliasing = 8;
            _mainCamera.allowMSAA = true;
            QualitySettings.masterTextureLimit = 0;
        }
        QualitySettings.lodBias = 1.0f;
        QualitySettings.particleRaycastBudget = 128;
        QualitySettings.blendWeights = BlendWeights.OneBone;
    }

    /// <summary>
    /// Shows or hides every listed object depending on the tier, and skips empty slots. They are
    /// active when the tier's enum integer is 2 or less, and inactive otherwise.
    /// </summary>
    private void ShowHideEffect(TerrainXQualityLevel level)
    {
        if (_showHideGos != null)
        {
            int count = _showHideGos.Length;
            bool show = (int)level <= 2;
            for(int i = 0; i < count; ++i)
            {
                if (_showHideGos[i] != null)
                {
                    _showHideGos[i].SetActive(show);
                }
            }
        }
    }

    /// <summary>
    /// Acts only on Android. It fetches the current activity from UnityPlayer and sets the window's
    /// screenBrightness attribute on the UI thread through runOnUiThread, since Android window
    /// attributes may only be changed there.
    /// </summary>
    private void SetApplicationBrightnessTo(float Brightness)
    {
        if ((Const.IsMobilePlatform() == true) )
        {
            if (Application.platform == RuntimePlatform.Android )
            {
                AndroidJavaObject Activity = null;
                Activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaRunnable BrightnessChanger = () =>
                {
                    AndroidJavaObject Window = null;
                    AndroidJavaObject LayoutParams = null;
                    Window = Activity.Call<AndroidJavaObject>("getWindow");
                    LayoutParams = Window.Call<AndroidJavaObject>("getAttributes");
                    LayoutParams.Set<float>("screenBrightness", Brightness);
                    Window.Call("setAttributes", LayoutParams);
                };

                Activity.Call("runOnUiThread", BrightnessChanger);
            }
        }
        
    }
    
    /// <summary>
    /// Idle-mode state. The static flag makes repeated set or revert calls no-ops, and the starting
    /// value 5 for the saved frame rate counts as "nothing saved yet" because it is at most
    /// hookFrameRate.
    /// </summary>
    private static bool isOnhook = false;
    private static int preTagetFrameRate = 5;
    private const int hookFrameRate = 10;
    public void SetOnHookQuality()
    {
        if (!isOnhook)
        {
            isOnhook = true;
            if (preTagetFrameRate <= hookFrameRate)
            {
                // Saves the frame rate to restore, at least 60. For example a target of 30 saves
                // 60 and a target of 120 saves 120. Once saved, later idle periods keep the first
                // saved value.
                preTagetFrameRate = Mathf.Max(Application.targetFrameRate, 60);
            }
            Application.targetFrameRate = hookFrameRate;
            // Caps rendering at 10 frames per second and dims the Android window to 0.01
            // brightness.
            SetApplicationBrightnessTo(0.01f);
            
        }
    }
    /// <summary>
    /// Restores the saved frame rate when one above 10 was recorded. Passing -1 as brightness
    /// clears the window override so Android goes back to the user's brightness.
    /// </summary>
    public void RevertOnHookQuality()
    {
        if (isOnhook)
        {
            isOnhook = false;
            if (preTagetFrameRate > hookFrameRate)
            {
                Application.targetFrameRate = preTagetFrameRate;
            }
            SetApplicationBrightnessTo(-1f);
        }
    }
    /// <summary>
    /// Applies the tier matching TerrainXQulity. A value matching none of the five tiers applies no
    /// tier settings but still runs the show/hide step and the change check.
    /// </summary>
    public void SetCorrectQuality()
    {
        bool wasSetBefore = false;
        if (TerrainXQulity == TerrainXQualityLevel.Wonderful)
        {
            SetWonderfulQuality();
        }
        else if (TerrainXQulity == TerrainXQualityLevel.High)
        {
            SetHighQuality();
        }
        else if (TerrainXQulity == TerrainXQualityLevel.Mid)
        {
            SetMidQuality();
        }
		else if(TerrainXQulity == TerrainXQualityLevel.FakeMid)
		{
			SetFakeMidQuality();
		}
        else if (TerrainXQulity == TerrainXQualityLevel.Low)
        {
            SetLowQuality();
        }
       ShowHideEffect(mTerrainXQuality);

        if (mTerrainXQuality != _lastQualitySetting)
        {
            // The first time a quality tier is applied, the last setting is still None. In
            // that case tb.OnQualityChange is not called here, because Start already calls it
            // itself.
            wasSetBefore = _lastQualitySetting != TerrainXQualityLevel.None;
            _lastQualitySetting = mTerrainXQuality;
            // Const only hears about the tier when it differs from the last one applied, and then
            // re-checks its post-effect renderer.
            mConst.TerrainXQulity = mTerrainXQuality;
            mConst.CheckPostEffectRender();
            if (tb != null && wasSetBefore )
                tb.OnQualityChange();
        }

        // Relies on enum order: every tier declared before FakeMid re-enables the weather manager
        // after the tier routine has run.
        if(TerrainXQulity < TerrainXQualityLevel.FakeMid && _weatherManager)
        {
            _weatherManager.enabled = true;
        }
    }

    /// <summary>
    /// One-shot effect added by ScreenShot. It copies the frame both to the normal destination, so
    /// the screen still renders, and into _screenShot, then unregisters itself by passing a newly
    /// built EffectImage for the same method.
    /// </summary>
    void GetScreenShotTexture(RenderTexture source, RenderTexture dest)
    {
        UnityEngine.Graphics.Blit(source, dest);
        UnityEngine.Graphics.Blit(source, _screenShot);
        RemoveImageEffect(new EffectImage(GetScreenShotTexture));
    }
    #endregion

    /// <summary>
    /// Built on the first AddReflect call and stays null until then.
    /// </summary>
    private List<MirrorReflect> MrList;

    /// <summary>
    /// Adding the same mirror twice leaves a single entry.
    /// </summary>
    public void AddReflect(MirrorReflect mr)
    {
        if (MrList == null)
            MrList = new List<MirrorReflect>();
        if (!MrList.Contains(mr))
            MrList.Add(mr);
    }

    /// <summary>
    /// A mirror that was never added, or a list not yet built, leaves nothing to remove.
    /// </summary>
    public void DelReflect(MirrorReflect mr)
    {
        if (MrList != null && MrList.Contains(mr))
            MrList.Remove(mr);
    }

}
