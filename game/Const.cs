/*
 * Holds per-scene rendering settings for an owner transform and drives the image-effect chain.
 * Most setters store a value, then push it to a material, to global shader state or to the custom
 * render pipeline. Start runs once: it sets the camera mask, the global light-face keywords, the
 * sun direction and the projection matrices, then builds the pipeline. Each frame, OnRenderImage
 * runs the built-in effects through one uber material pass and then passes the result to any
 * delegates registered with AddImageEffect. CheckPostEffectRender disables the camera's
 * PostEffectRender component when quality is Mid or higher and no extra effect is registered, and
 * enables it otherwise.
 */
using UnityEngine;

using UnityEngine.Rendering;


using System.Collections.Generic;

using System;



/// <summary>
/// Plain C# object, not a component, so Unity never calls Start, LateUpdate, OnEnable or
/// OnRenderImage here by itself; a caller has to forward them, and PostEffectRender is handed this
/// instance for that.
/// </summary>
public class Const

{

	/// <summary>
	/// Command buffer that copies the screen into _grabLastTexture. InitGrabCommandBuffer creates
	/// it and attaches it to the main camera at CBCameraEvent, and ClearGrabCommandBuffer detaches
	/// and releases it.
	/// </summary>
	private CommandBuffer grabCBTex;

	/// <summary>
	/// The same event value is used to add and to remove the grab buffer, so it must not change
	/// while a buffer is attached.
	/// </summary>
	private CameraEvent CBCameraEvent = CameraEvent.BeforeForwardAlpha;

	

	/// <summary>
	/// Master switch for the light-face effect, true by default. It gates the per-frame light-map
	/// work in _LateUpdate and is one condition for LIGHT_FACE_ON.
	/// </summary>
	private bool mLightEffectEnable = true;

	/// <summary>
	/// Quality level. It selects render-texture sizes and orthographic scaling, and it is compared
	/// with Mid in CheckPostEffectRender; until TerrainXQulity is set it holds the enum's default
	/// value.
	/// </summary>
	private TerrainXQualityLevel mCurQulity;

	

	public bool isInStory;



	public Transform mOwner;



	private Camera mMainCamera;

	private Camera mSceneCamera;

	private Camera mLightFaceCamera;

	private Camera mRoleShadowCamera;

	

	private Transform mLookAtTarget;

	

	private bool allowWaterGrab;

	

	/// <summary>
	/// Pushed to shaders as CameraFarthestDepth. Depth of field also falls back to DOFDistance when
	/// the focus target is farther from the owner than this.
	/// </summary>
	private int mFarthestDistance= 120;

	private Color mFirstLightFaceBackColor = new Color(0f,0f,0f,1f);

	/// <summary>
	/// Setting either back color asks the pipeline to rebuild the matching opaque command buffer.
	/// The RenderPipline getter creates the pipeline first if there is none.
	/// </summary>
	public Color FirstLightFaceBackColor

	{

		get { return mFirstLightFaceBackColor; }

		set 

		{

			mFirstLightFaceBackColor = value;

			//update cb

			RenderPipline.ReSetFitstOpaqueCommandBuffer();

		}

	}

	private Color mSecondLightFaceBackColor = Color.gray;

	public Color SecondLightFaceBackColor

	{

		get { return mSecondLightFaceBackColor; }

		set 

		{ 

			mSecondLightFaceBackColor = value;

			RenderPipline.ReSetSecondOpaqueCommandBuffer();

		}

	}



	private bool allowBattleFog;

	/// <summary>
	/// Read every LateUpdate by RenderBattleFog, which switches ENABLE_BATTLE_FOG on or off from
	/// it.
	/// </summary>
	public bool AllowBattleFog

	{

		get

		{

			return allowBattleFog;

		}

		set

		{

			if(allowBattleFog == value)

				return;

			allowBattleFog=value;

		}

	}

	/// <summary>
	/// Turning this on builds and attaches the grab buffer, and turning it off detaches and
	/// releases it. Repeated sets with the same value return early, and InitGrabCommandBuffer also
	/// skips when a buffer already exists.
	/// </summary>
	public bool AllowWaterGrab

	{

		get

		{

			return allowWaterGrab;

		}

		set

		{

			if(allowWaterGrab == value)

				return;

			allowWaterGrab=value;

			if(value)

				InitGrabCommandBuffer();

			else

				ClearGrabCommandBuffer();

		}

	}

	/// <summary>
	/// ShaderState reads this as one condition for LIGHT_FACE_ON. Setting it does not refresh the
	/// keyword; that happens on the next ShaderState call.
	/// </summary>
	public bool AllowFirstLightfaceTarget

	{

		get

		{

			return allowFirstLightfaceTarget;

		}

		set

		{

			if(allowFirstLightfaceTarget == value)

				return;

			allowFirstLightfaceTarget=value;

		}

	}

	public bool AllowSecondLightfaceTarget

	{

		get

		{

			return allowSecondLightfaceTarget;

		}

		set

		{

			if(allowSecondLightfaceTarget == value)

				return;

			allowSecondLightfaceTarget=value;

		}

	}

	

	/// <summary>
	/// Makes Start's setup run only once per instance.
	/// </summary>
	private bool hasStart;

	

	private Transform mDOFTarget;

	/// <summary>
	/// Near and far blur ranges in world units. While depth of field is on, they are sent every
	/// frame as _DofNearBegin, _DofNearEnd, _DofFarBegin and _DofFarEnd.
	/// </summary>
	private float mDOFNearestDisBegin = 0;



	private bool mDOFEnable = true;

	private bool mDOFNeedtarget = true;

	/// <summary>
	/// Focus distance used when no target is required or when the target lies beyond
	/// mFarthestDistance.
	/// </summary>
	private float mDOFDistance = 10f;

	private float mDOFNearestDisEnd= 5;

	private float mDOFFarthestDisBegin = 80;

	private float mDOFFarthestDisEnd = 100;

	/// <summary>
	/// Divisor for the depth-of-field blur buffer: at 1.5, a 1920x1080 source gets a 1280x720 blur
	/// texture.
	/// </summary>
	private float mDOFMaxBlurRate = 1.5f;



	private Material mDOFMaterail;



	private Material mPostEffectMaterial;

	private Material mPostEffectBlurMaterial;



	/// <summary>
	/// Glow settings. The Intensity, Threshold and ThresholdColor setters also write their values
	/// straight into the materials.
	/// </summary>
	private bool mGlowEnable = true;
	private float mIntensity=0.23f;
	private float mThreshold = 0.4f;
	private Color mThresholdColor = Color.white;
	private int mBlurIterations = 1;
	private float mSepBlurSpread= 2.0f;



	/// <summary>
	/// Lookup-table grading. It is applied only when it is enabled and mLookUpTexture is set, and
	/// mLutifyBlend goes into the fourth component of _LutifyParams.
	/// </summary>
	private bool mLutifyEnable = false;

	public Texture2D mLookUpTexture;

	public float mLutifyBlend = 0;



	private bool mFlashEnable = false;

	public float mFlashIntensity = 0.0f;

	

	public bool allowFirstLightfaceTarget;

	public bool allowSecondLightfaceTarget;

	/// <summary>
	/// Targets of the two light-face passes. InitGlobalTexture binds them globally as _LightFace
	/// and _SecondLightFace.
	/// </summary>
	public RenderTexture mLightFaceTexture;

	public RenderTexture mShadowFaceTexture;

	

	private GameObject mLightFaceCameraObject;

	private GameObject mCameraShadowObject;



	/// <summary>
	/// Base sizes of the scene-shadow and role-shadow orthographic boxes, before
	/// RealOrthographicSize scales them by quality.
	/// </summary>
	private int mOrthographicSize = 20;

	private int mShadowOrthographicSize = 20;

	/// <summary>
	/// Direction the shadow helper object faces. RenderState replaces it with the forward of a
	/// directional light named sun; if there is none, it stays straight down.
	/// </summary>
	private Vector3 mCameraDir = Vector3.down;

	

	private Shader mSecondLightFaceReplaceShader;

	private Shader mFirstLightFaceReplaceShader;

	

	private GameObject mainLightFaceObject;

	

	private Material mScreenBlend;

	/// <summary>
	/// Builds the material from the shader found by name on first access. If the shader is missing
	/// it returns null, and the lookup is tried again on the next access.
	/// </summary>
	private Material ScreenBlendMaterial

	{

		get 

		{

			if (mScreenBlend == null)

			{

				Shader screenBlendShader = Shader.Find("BRITEREN/Blend_New");

				if (screenBlendShader!=null)

				{

					mScreenBlend=new Material(screenBlendShader);

				}

			}

			return mScreenBlend;

		}

	}



	public Camera LightFaceCamera

	{

		get { return mLightFaceCamera; }		

	}



	/// <summary>
	/// Caches only a positive support result; while the result is false, SystemInfo is asked again
	/// on each check.
	/// </summary>
	private bool mSupported;

	private int mScreenWidth;

	public int ScreenWidth

	{

		get { return mScreenWidth; }

	}

	private int mScreenHeight;

	public int ScreenHeight

	{

		get { return mScreenHeight; }

	}





	

	private bool mEnableToneMapping;

	public float Tempreture;

	public float Lumen = 0.5f;

	public float Exposure = 1f;



	/// <summary>
	/// Exists only while ToneMappingEnable is true: that setter creates the mapper and discards it.
	/// </summary>
	private MobileToneMapping mMoblieToneMapping;

	/// <summary>
	/// Multicast chain of extra image effects, run after the built-in pass in the order of its
	/// invocation list.
	/// </summary>
	private EffectImage mThirdEffect;

	/// <summary>
	/// Method names of the chained effects. CheckPostEffectRender uses the count of this list, not
	/// the delegate, to decide whether the component stays on at high quality.
	/// </summary>
	private List<string> _thirdEffectRef = new List<string>();

	public PostEffectRender postEffectRender;



	/// <summary>
	/// Orthographic projections for the grass, scene-shadow and role-shadow views. Each is paired
	/// with a GPU-adjusted copy from GL.GetGPUProjectionMatrix, and all of them are built in
	/// InitProjectMatrix.
	/// </summary>
	private Matrix4x4 shadowProjectionMatrix;

	private Matrix4x4 glShadowProjectionMatrix;

	private Matrix4x4 grassProjectionMatrix;

	private Matrix4x4 glGrassProjectionMatrix;

	private Matrix4x4 roleShadowProjectionMatrix;

	private Matrix4x4 glRoleShadowProjectionMatrix;

	

	/// <summary>
	/// Global shader property names written by RenderLightMap and InitGlobalTexture.
	/// </summary>
	private static string strTexViewProj = "_texViewProj";

	private static string strTexViewProjGrass = "_texViewProjGrass";

	private static string strShadowViewProj = "_shadowViewProj";

	private static string strLightFace="_LightFace";

	private static string strSecondLightFace = "_SecondLightFace";

	

	/// <summary>
	/// RenderState sets this to 2 on the Windows editor and player; elsewhere it stays 4.
	/// </summary>
	private int mRTScale = 4;

	/// <summary>
	/// Role position from the previous CPURoleColGrass call: w is 1 while a target exists, and the
	/// whole vector is zero otherwise.
	/// </summary>
	private Vector4 LastFrameActorPosition = Vector4.zero;

	private Vector4 _rolePosition = Vector4.zero;



	/// <summary>
	/// Orthographic sizes after quality scaling. They stay 0 until CreateRenderTexture or
	/// SetOrthographicSize and SetShadowOrthographicSize compute them.
	/// </summary>
	private float mSceneShadowCameraSize;

	private float mRoleCameraSize;

	

	/// <summary>
	/// Light found by InitGlobalVariable, together with its shadow strength at that moment.
	/// UpdateNight blends that strength toward 0 as the night level goes from 0 to 1.
	/// DefaultShadowStr stays -1 only when no light was found, and in that case UpdateNight never
	/// reads it.
	/// </summary>
	private Light _light;

	private float DefaultShadowStr = -1;



	private float nightLevel = 0;

	/// <summary>
	/// Each set pushes the night globals and rebuilds the first opaque buffer through UpdateNight.
	/// </summary>
	public float NightLevel

	{

		get {return nightLevel;}

		set 

		{

			nightLevel=value;

			UpdateNight();

		}

	}

	private Color nightBackGroundColor = Color.black;

	public Color NightBackGroundColor

	{

		get {return nightBackGroundColor;}

		set 

		{

			nightBackGroundColor=value;

			UpdateNight();

		}

	}



	/// <summary>
	/// The local lerp is unclamped, but Color.Lerp and Mathf.Lerp clamp. At level 0.5 with a black
	/// background, NightBaseStr is (0.5,0.5,0.5,1) and the first back color is gray halfway to
	/// black, (0.25,0.25,0.25,1). Above 1, only NightBaseStr keeps extrapolating. The back color
	/// field is written directly, so the rebuild is called explicitly here.
	/// </summary>
	private void UpdateNight()

	{

		Shader.SetGlobalFloat("NightLevel", nightLevel);

		Shader.SetGlobalColor("NightBaseStr", lerp(Color.white,nightBackGroundColor, nightLevel));

		mFirstLightFaceBackColor = Color.Lerp(Color.gray,Color.black, nightLevel);

		RenderPipline.ReSetFitstOpaqueCommandBuffer();

		if (_light != null)

		{

			_light.shadowStrength = Mathf.Lerp(DefaultShadowStr, 0f, nightLevel);

		}

	}



	private Material DOFMaterial

	{

		get 

		{

			if (mDOFMaterail == null)

			{

				Shader dofShader = Shader.Find("BRITEREN/dof");

				if (dofShader!=null)

				{

					mDOFMaterail=new Material(dofShader);

				}

			}

			return mDOFMaterail;

		}

	}

	/// <summary>
	/// The uber material collects every built-in effect's keywords and parameters. If its shader is
	/// missing this returns null, and callers such as the glow and intensity setters would then
	/// throw.
	/// </summary>
	private Material PostEffectMaterial

	{

		get 

		{

			if (mPostEffectMaterial == null)

			{

				Shader postEffectShader = Shader.Find("BRITEREN/PostEffectUber");

				if (postEffectShader!=null)

				{

					mPostEffectMaterial = new Material(postEffectShader);

				}

			}

			return mPostEffectMaterial;

		}

	}

	private Material PostEffectBlurMaterial

	{

		get 

		{

			if (mPostEffectBlurMaterial == null)

			{

				Shader postEffectBlurShader = Shader.Find("BRITEREN/PostEffectBlurShader");

				if (postEffectBlurShader!=null)

				{

					mPostEffectBlurMaterial = new Material(postEffectBlurShader);

				}

			}

			return mPostEffectBlurMaterial;

		}

	}



	/// <summary>
	/// Toggles that change which effects are active call CheckPostEffectRender, so the post-effect
	/// component follows them.
	/// </summary>
	public bool DOFEnable

	{

		get { return mDOFEnable; }

		set 

		{ 

			if(mDOFEnable!=value)

			{

				mDOFEnable = value;

				CheckPostEffectRender();

			}

		}

	}



	public bool DOFNeedtarget

	{

		get { return mDOFNeedtarget; }

		set { mDOFNeedtarget = value; }

	}

	private bool mSimplemapping = false;

	/// <summary>
	/// Ignored while no tone mapper exists, so it only has an effect after ToneMappingEnable is on.
	/// The stored flag is what a newly created mapper receives.
	/// </summary>
	public bool Simplemapping

	{

		get { return mSimplemapping; }

		set 

		{

			if(mSimplemapping!=value && mMoblieToneMapping!=null)

			{

				mMoblieToneMapping.SimpleMappingEnable=value;

				mSimplemapping=value;

			}

		}

	}

	/// <summary>
	/// When turned on, it creates the mapper from the current Simplemapping, Tempreture, Exposure
	/// and Lumen. When turned off, it resets the uber material through Disable and drops the
	/// mapper.
	/// </summary>
	public bool ToneMappingEnable

	{

		get { return mEnableToneMapping; }

		set 

		{

			if(value!=mEnableToneMapping)

			{

				mEnableToneMapping=value;

				CheckPostEffectRender();

				if(mEnableToneMapping)

				{

					if(mMoblieToneMapping==null)

						mMoblieToneMapping=new MobileToneMapping(Simplemapping,Tempreture,Exposure,Lumen);

				}

				else

				{

					if(mMoblieToneMapping!=null)

					{

						mMoblieToneMapping.Disable(PostEffectMaterial);

						mMoblieToneMapping = null;

					}

				}

			}

		}

	}

	public float DOFDistance

	{

		get { return mDOFDistance; }

		set { mDOFDistance = value; }

	}

	public Transform DOFTarget

	{

		get { return mDOFTarget; }

		set { mDOFTarget = value; }

	}

	public float DOFMaxBlurRate

	{

		get { return mDOFMaxBlurRate; }

		set { mDOFMaxBlurRate = value; }

	}

	/// <summary>
	/// Packs begin into x and end into y; nothing here keeps begin below end.
	/// </summary>
	public Vector2 DOFNearestDis

	{

		get { return new Vector2(mDOFNearestDisBegin,mDOFNearestDisEnd); }

		set 

		{

			mDOFNearestDisBegin=value.x;

			mDOFNearestDisEnd=value.y;

		}

	}

	public Vector2 DOFFarthestDis

	{

		get { return new Vector2(mDOFFarthestDisBegin,mDOFFarthestDisEnd); }

		set 

		{

			mDOFFarthestDisBegin=value.x;

			mDOFFarthestDisEnd=value.y;

		}

	}



	public bool LutifyEnable

	{

		get { return mLutifyEnable; }

		set 

		{

			if(mLutifyEnable!=value)

			{

				mLutifyEnable = value;

				CheckPostEffectRender();

			}

		}

	}



	public bool FlashEnable

	{

		get { return mFlashEnable; }

		set 

		{

			if(mFlashEnable!=value)

			{

				mFlashEnable = value;

				CheckPostEffectRender();

			}

		}

	}



	/// <summary>
	/// Changing the level rechecks the post-effect component only. Scaled orthographic sizes and
	/// render textures pick up the new level the next time they are computed.
	/// </summary>
	public TerrainXQualityLevel TerrainXQulity

	{

		get{ return mCurQulity; }

		set

		{

			if(value!=mCurQulity)

			{

				mCurQulity = value;

				CheckPostEffectRender();

			}

		}

	}

	

	// main camera

	public Camera MainCamera

	{

		get { return mMainCamera; }

		set { mMainCamera = value; }

	}

	

	/// <summary>
	/// Write-only switch. It restarts or stops the pipeline's rendering, then refreshes the
	/// light-face keywords.
	/// </summary>
	public bool LightEffectEnable

	{

		set 

		{

			if ( mLightEffectEnable == value )

				return;

			mLightEffectEnable = value;



			if (value)

			{

				RenderPipline.ReStartRender();

			}

			else

			{

				RenderPipline.StopRender();

			}

			ShaderState();

		}

	}

	// bloom

	public bool GlowEnable

	{

		// The keyword is written on every assignment, even when the value is unchanged; only the
		// CheckPostEffectRender call is skipped then.
		set { if(mGlowEnable!=value)

			{mGlowEnable=value;CheckPostEffectRender();}

			if(mGlowEnable)

				PostEffectMaterial.EnableKeyword("_GLOWENABLED");

			else

				PostEffectMaterial.DisableKeyword("_GLOWENABLED");

		}

	}

	public float Intensity

	{

		set

		{

			mIntensity = value;

			PostEffectMaterial.SetFloat("_Intensity", mIntensity);

		}

	}

	public float Threshold

	{

		set 

		{

			mThreshold = value;

			PostEffectBlurMaterial.SetFloat("threshold", mThreshold);

		}

	}

	public Color ThresholdColor

	{

		set 

		{

			mThresholdColor = value;

			PostEffectBlurMaterial.SetColor("thresholdColor",mThresholdColor);

		}

	}

	public int BlurIterations

	{

		set { mBlurIterations = value; }

	}

	/// <summary>
	/// Clamped to at least 0.1, so 0 or a negative value is stored as 0.1.
	/// </summary>
	public float SepBlurSpread

	{ 

		set 

		{ 

			mSepBlurSpread = value;

			mSepBlurSpread = Mathf.Max(0.1f, mSepBlurSpread);

		}

	}

	

	// Use this for initialization

	public Const(Transform tf)

	{

		// The owner is the point depth-of-field distance is measured from, and the last fallback
		// focus target. It must be non-null before OnRenderImage runs with depth of field on.
		mOwner=tf;

	}



	public Transform LookAtTarget

	{

		// Also becomes the depth-of-field target, replacing any DOFTarget set earlier; a later
		// DOFTarget set overrides it again.
		set { mLookAtTarget = value;DOFTarget = value;}

	}

	

	/// <summary>
	/// These two setters only store the base size, while SetOrthographicSize and
	/// SetShadowOrthographicSize also recompute the scaled size.
	/// </summary>
	public int OrthographicSize

	{

		set { mOrthographicSize=value;}

	}

	public int ShadowOrthographicSize

	{

		set { mShadowOrthographicSize=value;}

	}



	/// <summary>
	/// Removing before adding keeps a single copy of a delegate in the chain, so adding the same
	/// effect twice does not run it twice. Re-adding an effect moves it to the end of the chain.
	/// </summary>
	public void AddImageEffect(EffectImage effect)

	{

		mThirdEffect -= effect;

		mThirdEffect += effect;



		// Entries are keyed by method name only. Two different delegates to methods with the same
		// name share one entry, which stays until none of them is chained.
		string methodName = effect.Method.Name;

		if (!_thirdEffectRef.Contains(methodName))

		{

			_thirdEffectRef.Add(methodName);

		}



		CheckPostEffectRender();

	}

	/// <summary>
	/// Removing a delegate that was never added still runs the name check and re-evaluates the
	/// component.
	/// </summary>
	public void RemoveImageEffect(EffectImage effect)

	{

		mThirdEffect -= effect;



		string methodName = effect.Method.Name;

		bool stillChained = false;
		if (mThirdEffect != null)
			foreach (Delegate d in mThirdEffect.GetInvocationList())
				if (d.Method.Name == methodName)
					stillChained = true;
		if (!stillChained)
			_thirdEffectRef.Remove(methodName);

		                       

		CheckPostEffectRender();

	}



	public int FarthestDistance

	{

		get { return mFarthestDistance; }

		set {

			mFarthestDistance = value; 

			// Applied immediately; ShaderState pushes the same value again on each call.
			Shader.SetGlobalFloat("CameraFarthestDepth", mFarthestDistance);

		}

	}

	

	public void Start()

	{

		if(hasStart)

			return;

		hasStart = true;

		// Order matters. ShaderState reads _renderPipline directly, so here, before
		// InitCustomRenderPipline runs, it always resolves to LIGHT_FACE_OFF. InitProjectMatrix
		// reads the scaled orthographic sizes as they are at this moment.
		MainCameraSetting(mLightEffectEnable);

		ShaderState();

		RenderState();

		

		InitGlobalVariable();



		InitCustomRenderPipline();

	}



	private void ShaderState()

	{

		GlobalShaderIDs.InitShaderVariable();



		Shader.SetGlobalFloat("CameraFarthestDepth", mFarthestDistance);



		bool enableLF = true;

		// LIGHT_FACE_ON needs all of these: the effect is enabled, the first target is allowed, a
		// pipeline exists, and the pipeline has at least one first-pass draw call. Each call
		// leaves exactly one of the ON/OFF pair enabled.
		if(!mLightEffectEnable || !(AllowFirstLightfaceTarget))

			enableLF=false;



		if(_renderPipline == null)

		{

			enableLF=false;

		}

		else

		{

			if (_renderPipline.mFirstOpaqueDrawCallNum<=0){

				enableLF=false;

			}

		}

		

		if(enableLF)

		{

			Shader.EnableKeyword("LIGHT_FACE_ON");

			Shader.DisableKeyword("LIGHT_FACE_OFF");

		}

		else

		{

			Shader.EnableKeyword("LIGHT_FACE_OFF");

			Shader.DisableKeyword("LIGHT_FACE_ON");

		}

	}



	private void RenderState()

	{

		RenderSettings.fog = false;



		mFirstLightFaceReplaceShader = Shader.Find("BRITEREN/LightFace/FirstLightFace");

		mSecondLightFaceReplaceShader = Shader.Find("BRITEREN/LightFace/SecondLightFace");



		// FindObjectsOfType returns only active objects. The name test is case-insensitive through
		// ToLower, and if several directional lights are named sun, the last one in the array
		// wins.
		Light[] lights = UnityEngine.Object.FindObjectsOfType(typeof(Light)) as Light[];

		for (int i = 0; i < lights.Length; i++)

		{

			if(lights[i].type ==  LightType.Directional && lights[i].name.ToLower().CompareTo("sun") == 0)

			{

				mCameraDir = lights[i].transform.forward;

			}

		}

		if(Application.platform==RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)

			mRTScale=2;

	}

	

	/// <summary>
	/// Reuses the named helper objects if they are already in the scene, so repeated calls create
	/// no duplicates, then positions them through _Update.
	/// </summary>
	private void CreateLightFaceEffectCamera()

	{

		if(mMainCamera == null)

			return;

		

		mMainCamera.cullingMask &= ~(1 << LayerDef.Light_Face);



		mLightFaceCameraObject = GameObject.Find("Light_Texture_CameraObject");

		if(mLightFaceCameraObject == null)

			mLightFaceCameraObject = new GameObject("Light_Texture_CameraObject");

	

		mCameraShadowObject = GameObject.Find("Light_Texture_CameraObject_Shadow");

		if(mCameraShadowObject == null)

			mCameraShadowObject = new GameObject("Light_Texture_CameraObject_Shadow");



		_Update();



	}



	private void CreateMainLightFace()

	{

	}



	/// <summary>
	/// Runs only while no light-face texture exists. On that first run it also computes the scaled
	/// orthographic sizes. Texture sizes are 1024 for Wonderful, 256 for Mid, 128 for Low and 512
	/// for any other level.
	/// </summary>
	private void CreateRenderTexture(TerrainXQualityLevel quality=TerrainXQualityLevel.Wonderful)

	{

		if(mLightFaceTexture!=null)

			return;



		if(mLightFaceTexture!=null)

		{

			mLightFaceTexture.Release();

			GameObject.DestroyImmediate(mLightFaceTexture);

			mLightFaceTexture = null;

		}

		

		int width = 512;

		int height = 512;

		


		mSceneShadowCameraSize = RealOrthographicSize(mOrthographicSize);

		mRoleCameraSize = RealOrthographicSize(mShadowOrthographicSize);


		

		if(quality == TerrainXQualityLevel.Wonderful)

		{

			width = 1024;

			height = 1024;

		}

		if(quality == TerrainXQualityLevel.Mid)

		{

			width = 256;

			height = 256;

		}

		if(quality == TerrainXQualityLevel.Low)

		{

			width = 128;

			height = 128;

		}



		if(null==mLightFaceTexture)

		{

			mLightFaceTexture = new RenderTexture(width, height, 0, RenderTextureFormat.ARGB32);

			mLightFaceTexture.name = "LightFaceTexture";

			mLightFaceTexture.isPowerOfTwo = false;

			mLightFaceTexture.wrapMode = TextureWrapMode.Clamp;

			mLightFaceTexture.useMipMap = false;

			mLightFaceTexture.Create();

			if(mLightFaceCamera!=null)

				mLightFaceCamera.targetTexture=mLightFaceTexture;

		}



		// The shadow texture is released and rebuilt at the same size as the light-face texture.
		if(mShadowFaceTexture!=null)

		{

			mShadowFaceTexture.Release();

			GameObject.DestroyImmediate(mShadowFaceTexture);

			mShadowFaceTexture = null;

		}

		if (null == mShadowFaceTexture)

		{

			mShadowFaceTexture = new RenderTexture(width, height, 0, RenderTextureFormat.ARGB32);

			mShadowFaceTexture.name = "ShadowTexture";	

			mShadowFaceTexture.isPowerOfTwo = false;

			mShadowFaceTexture.wrapMode = TextureWrapMode.Clamp;

			mShadowFaceTexture.useMipMap = false;

			mShadowFaceTexture.Create();

		}

	}



	private void MainCameraSetting(bool lightFaceEnable)

	{

		if(mMainCamera==null)

			return;



		// The bit operations leave the same mask however often they run: the light-face and UI
		// layers are cleared and FakeShadow is set.
		mMainCamera.cullingMask &=  ~(1 << LayerDef.Light_Face);

		mMainCamera.cullingMask &=  ~(1 << LayerDef.UI);

		

		// Layer 27 is added to the mask, as LightFaceEffect.LightSettingInit does.
		mMainCamera.cullingMask |= (1 << LayerDef.FakeShadow);

	}

	



	/// <summary>
	/// Publishes this frame's and the previous frame's role positions. With a target standing still
	/// at (3,0,5), both are (3,0,5,1); on the first call the previous position is zero.
	/// </summary>
	private void CPURoleColGrass()

	{

		if (mLookAtTarget != null)

		{

			_rolePosition = new Vector4(mLookAtTarget.transform.position.x, mLookAtTarget.transform.position.y, 

				mLookAtTarget.transform.position.z, 1);

		}

		else

		{

			_rolePosition = Vector4.zero;		

		}

		Shader.SetGlobalVector("_LastFrameWorldSpaceRolePosition", LastFrameActorPosition);

		Shader.SetGlobalVector("_WorldSpaceRolePosition", _rolePosition);

		LastFrameActorPosition = _rolePosition;

	}

	

	private void RenderLightMap()

	{

		if(mCameraShadowObject!=null)

		{

			// View matrices come from the helper transforms and are multiplied as projection*view,
			// so shaders receive combined view-projections. The role shadow uses the shadow
			// object; grass and scene shadow share the light-face object.
			Matrix4x4 vm = MatrixLookAtLH(mCameraShadowObject.transform.position,

			                              mCameraShadowObject.transform.right,

			                              mCameraShadowObject.transform.up,

			                              mCameraShadowObject.transform.forward);

			Shader.SetGlobalMatrix(strShadowViewProj, roleShadowProjectionMatrix*vm);

			Shader.SetGlobalMatrix("_RoleShadowViewProjMatrix", glRoleShadowProjectionMatrix*vm);

		}

		

		if(mLightFaceCameraObject!=null)

		{

			Matrix4x4 vm = MatrixLookAtLH(mLightFaceCameraObject.transform.position,

			                              mLightFaceCameraObject.transform.right,

			                              mLightFaceCameraObject.transform.up,

			                              mLightFaceCameraObject.transform.forward);



			Shader.SetGlobalMatrix(strTexViewProjGrass, grassProjectionMatrix*vm);

			Shader.SetGlobalMatrix("grassViewProjMatrix", glGrassProjectionMatrix*vm);

			

			Shader.SetGlobalMatrix(strTexViewProj, shadowProjectionMatrix*vm);

			Shader.SetGlobalMatrix("scenShadowViewProjMatrix", glShadowProjectionMatrix*vm);

		}

		



		RenderPipline.Render();

	}



	private void RenderBattleFog()

	{

		// The fog texture is rebound every frame while the fog is on; nothing is sent when it is
		// off apart from disabling the keyword.
		if (allowBattleFog)

		{

			Shader.SetGlobalTexture("_FogTexture",fogTexture);

			Shader.EnableKeyword("ENABLE_BATTLE_FOG");

			// The player position is only sent once a look-at target is set.
			if(mLookAtTarget!=null)
				Shader.SetGlobalVector("_PlayerPos",mLookAtTarget.position);

		}

		else

			Shader.DisableKeyword("ENABLE_BATTLE_FOG");

	}

	public void LateUpdate()

	{

		RenderBattleFog();

	}



	/// <summary>
	/// The role position updates on every call. The light-map matrices and the pipeline render run
	/// only while the light effect is on.
	/// </summary>
	private void _LateUpdate()

	{

		CPURoleColGrass();



		if(!mLightEffectEnable)

		{

			return;

		}

		RenderLightMap();

	}



	public Texture2D fogTexture;

	

	

	public void InitGrabCommandBuffer()

	{

		if(grabCBTex==null)

		{

			grabCBTex = new CommandBuffer();

			grabCBTex.name = "Render GrabLastTexture";

			RenderTargetIdentifier SCR = new RenderTargetIdentifier();

			// On iPhone the active target is captured so the buffer can rebind it after the blit.
			if(Application.platform==RuntimePlatform.IPhonePlayer)

			{

				SCR=BuiltinRenderTextureType.CurrentActive;

			}

			int _grabLastTexture = Shader.PropertyToID ("_grabLastTexture");

			// The screen is copied before transparent objects are drawn. The buffer does not release
			// the temporary: Unity frees it once the camera has rendered, so the transparent shaders
			// drawn after this event can still sample it.
			grabCBTex.GetTemporaryRT(_grabLastTexture, Screen.width, Screen.height, 16, FilterMode.Point);



			grabCBTex.Blit(BuiltinRenderTextureType.CurrentActive, _grabLastTexture);






			if(Application.platform==RuntimePlatform.IPhonePlayer)

			{

				grabCBTex.SetRenderTarget(SCR);

			}



			// Falls back to Camera.main. With no camera at all, the buffer is built but left
			// unattached; because grabCBTex is then non-null, later calls skip this whole block.
			if(mMainCamera == null)

				mMainCamera = Camera.main;



			if(mMainCamera != null)

				mMainCamera.AddCommandBuffer (CBCameraEvent, grabCBTex);

		}

	}



	
	private CustomRenderPipline _renderPipline;
	/// <summary>
	/// Reading this property creates the pipeline if it is missing, so even the enable, disable and
	/// color setters can bring it into being.
	/// </summary>
	private CustomRenderPipline RenderPipline
	{
		get
		{
			if(_renderPipline == null)
			{
				InitCustomRenderPipline();
			}
			return _renderPipline;
		}
	}

	/// <summary>
	/// Builds a new pipeline and links it back to this instance before its own initialisation runs,
	/// then sets Init so IsPiplineInitDone reports true.
	/// </summary>
	private void InitCustomRenderPipline()
	{
		_renderPipline = new CustomRenderPipline();
		_renderPipline.mConst = this;
		_renderPipline.InitCustomRenderPipline();
		_renderPipline.Init = true;
	}


	private void DisposeRenderPipline()
	{
		if(_renderPipline != null)
		{
			_renderPipline.Dispose();
			_renderPipline = null;
		}
	}

	public bool IsPiplineInitDone()
	{
		return _renderPipline!=null && _renderPipline.Init;
	}
	/// <summary>
	/// Keywords are refreshed after adding because the first-pass draw-call count may have just
	/// risen above zero.
	/// </summary>
	public void CustomRenderPiplineAddElement(LightFaceRenderTextureType type,CustomDrawCall dc)
	{
		RenderPipline.AddOpaqueElement(type, dc);
		ShaderState();
	}


	public void CustiomRenderPiplineRemoveElement(LightFaceRenderTextureType type,CustomDrawCall dc) 
	{
		// Only the First and Second types reach the pipeline; the keywords are refreshed for any
		// type.
		if(type == LightFaceRenderTextureType.First)
		{
			RenderPipline.RemoveSecondOpaqueDrawCallElement(type, dc);
		}
		else if(type == LightFaceRenderTextureType.Second)
		{
			RenderPipline.RemoveSecondOpaqueDrawCallElement(type, dc);
		}

		ShaderState();
	}



	private void InitGlobalVariable()
	{
		InitProjectMatrix();

		// This finds one active light, which need not be the directional light named sun found in
		// RenderState.
		_light = GameObject.FindObjectOfType<Light>();
		if(_light!=null)
		{
			DefaultShadowStr = _light.shadowStrength;
		}

	}

	private void InitProjectMatrix()
	{
		float grassSize = 64;
		// Grass uses a fixed box 128 units wide (±64). The shadow boxes use the scaled sizes at
		// call time, and later changes to those sizes do not rebuild these matrices. The true
		// argument asks for the render-to-texture form of the GPU matrix.
		grassProjectionMatrix = Matrix4x4.Ortho(-grassSize, grassSize, 
		                                        -grassSize, grassSize, 
		                                        1f, 500f);
		glGrassProjectionMatrix = GL.GetGPUProjectionMatrix(grassProjectionMatrix, true);
		
		shadowProjectionMatrix = Matrix4x4.Ortho(-mSceneShadowCameraSize, mSceneShadowCameraSize, 
		                                         -mSceneShadowCameraSize, mSceneShadowCameraSize, 
		                                         1f, 500f);
		glShadowProjectionMatrix = GL.GetGPUProjectionMatrix(shadowProjectionMatrix, true);
		
		roleShadowProjectionMatrix = Matrix4x4.Ortho(-mRoleCameraSize, mRoleCameraSize, 
		                                             -mRoleCameraSize, mRoleCameraSize, 
		                                             1f, 500f);
		glRoleShadowProjectionMatrix = GL.GetGPUProjectionMatrix(roleShadowProjectionMatrix, true);
	}

	private void InitGlobalTexture()
	{
		Shader.SetGlobalTexture(strLightFace, mLightFaceTexture);
		Shader.SetGlobalTexture(strSecondLightFace, mShadowFaceTexture);
	}

	public void ClearGrabCommandBuffer()

	{

		// Detaching needs the main camera; without one, the buffer is kept as it is.
		if(mMainCamera==null)

			return;

		

		if(grabCBTex!=null)

		{

			mMainCamera.RemoveCommandBuffer (CBCameraEvent, grabCBTex);

			grabCBTex.Release();

			grabCBTex=null;

		}

	}



	// update

	private void _Update()

	{	// lightfacecamera

		// The helper objects must already exist. The light-face object goes 15 units above the
		// target and looks down, so a target at (0,0,0) puts it at (0,15,0). The shadow object
		// goes 25 units back along mCameraDir and faces along it.
		if (mLightEffectEnable && mLookAtTarget!=null)

		{

			Vector3 dirUp = new Vector3(0.0f, -1.0f, 0.0f);



			mLightFaceCameraObject.transform.position = mLookAtTarget.position - 15 * dirUp;     

			mLightFaceCameraObject.transform.forward = dirUp;

			

			mCameraShadowObject.transform.position = mLookAtTarget.position - 25 * mCameraDir;

			mCameraShadowObject.transform.forward = mCameraDir;

		}

		

	}





	/// <summary>
	/// The destination's old contents are discarded before each blit because they are about to be
	/// overwritten. A null destination blits to the screen, and pass -1 runs every pass of the
	/// material.
	/// </summary>
	private void mBlit(RenderTexture source, RenderTexture destination, Material mat=null, int pass=-1)

	{

		if(mat==null)

		{

			if(destination!=null)

			{

				destination.DiscardContents();

			}

			Graphics.Blit(source,destination);

		}

		else

		{

			if(destination!=null)

			{

				destination.DiscardContents();

			}

			Graphics.Blit(source,destination,mat,pass);

		}

	}



	private float sgn(float a)

	{

		if (a > 0.0f) return 1.0f;

		if (a < 0.0f) return -1.0f;

		return 0.0f;

	}



	private void CalculateObliqueMatrix (ref Matrix4x4 projection, Vector4 clipPlane)

	{

		// Moves the near plane onto clipPlane, given in camera space. q is the frustum corner
		// opposite the plane, and scaling the plane by 2/dot(plane,q) puts that corner on the far
		// plane. Indices 2, 6, 10 and 14 form row 2 of Unity's column-major matrix.
		Vector4 q = projection.inverse * new Vector4(

			sgn(clipPlane.x),

			sgn(clipPlane.y),

			1.0f,

			1.0f

			);

		Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));

		// third row = clip plane - fourth row

		projection[2] = c.x - projection[3];

		projection[6] = c.y - projection[7];

		projection[10] = c.z - projection[11];

		projection[14] = c.w - projection[15];

	}



	// on render image function

	public void OnRenderImage(RenderTexture source, RenderTexture destination)

	{

		if(EarlyOutIfNotSupported(source, destination))

			return;



		if(mThirdEffect==null)

		{

			EngineImageEffect(source,destination);

		}

		else

		{

			// With extra effects, the built-in pass writes into a temporary of the same size that
			// feeds the delegate chain; the temporary is released after both have run.
			RenderTexture rt = RenderTexture.GetTemporary(source.width,source.height,source.depth,source.format);

			EngineImageEffect(source,rt);

			ThirdEffect(rt,destination);

			RenderTexture.ReleaseTemporary(rt);

		}

	}



	

	public RenderTextureFormat GetRenderTextureFormat()

	{

		return RenderTextureFormat.ARGB32;

	}



	// Postprocess the image

	public void EngineImageEffect(RenderTexture source, RenderTexture destination)

	{

		// Each effect only sets keywords and textures on the uber material; pass 0 runs once at
		// the end, and the intermediate temporaries are released after that final blit.
		source.filterMode = FilterMode.Point;



		RenderTexture tempRt=null;

		RenderTexture tempRt2=null;



		RenderTextureFormat curRTFormat = GetRenderTextureFormat();

		if(mDOFEnable)

		{

			tempRt = RenderTexture.GetTemporary((int)(source.width/mDOFMaxBlurRate), (int)(source.height/mDOFMaxBlurRate), 0, curRTFormat);



			mBlit(source,tempRt,PostEffectBlurMaterial, 0);

			PostEffectMaterial.SetTexture("_BlurTex", tempRt);

			PostEffectMaterial.EnableKeyword("_DOFENABLED");

			PostEffectMaterial.SetFloat("_DofNearBegin", mDOFNearestDisBegin);

			PostEffectMaterial.SetFloat("_DofNearEnd", mDOFNearestDisEnd);

			PostEffectMaterial.SetFloat("_DofFarBegin", mDOFFarthestDisBegin);

			PostEffectMaterial.SetFloat("_DofFarEnd", mDOFFarthestDisEnd);

			// Focus target priority is DOFTarget, then LookAtTarget, then the owner itself, which
			// gives distance 0.
			Transform target = mDOFTarget==null ? (mLookAtTarget==null ? mOwner : mLookAtTarget) : mDOFTarget;

			bool exceedFarClipPlane =false;

			if (Vector3.Distance(mOwner.position, target.position) > mFarthestDistance)

				exceedFarClipPlane = true;

			// With the target 30 units away and mFarthestDistance at 120, _DofStandard is 30. At
			// 150 units, or with DOFNeedtarget off, it is mDOFDistance instead (10 by default).
			PostEffectMaterial.SetFloat("_DofStandard", (mDOFNeedtarget && !exceedFarClipPlane) ? (Vector3.Distance(mOwner.position, target.position)) : mDOFDistance);

		}

		else

			PostEffectMaterial.DisableKeyword("_DOFENABLED");



		if(mGlowEnable)

		{

			int tempTexWidth;

			int tempTexHeight;



			// Glow works at full size on Windows and at half size elsewhere, so 1280x720 becomes
			// 640x360. Pass 1 writes tempRt, pass 0 writes tempRt2, and pass 2 writes back into
			// tempRt, which becomes _GlowTex.
			if(Application.platform==RuntimePlatform.WindowsEditor || Application.platform==RuntimePlatform.WindowsPlayer)

			{

				tempTexWidth =source.width;

				tempTexHeight =source.height;

			}

			else

			{

				tempTexWidth = (int)(source.width*0.5f);

				tempTexHeight = (int)(source.height*0.5f);

			}



			if(tempRt!=null)

			{

				RenderTexture.ReleaseTemporary (tempRt);

				tempRt = null;

			}

			tempRt = RenderTexture.GetTemporary(tempTexWidth, tempTexHeight, 0, curRTFormat);

			Graphics.Blit(source,tempRt,PostEffectBlurMaterial,1);



			tempRt2 = RenderTexture.GetTemporary(tempTexWidth, tempTexHeight, 0, curRTFormat);

			Graphics.Blit(tempRt,tempRt2,PostEffectBlurMaterial,0);

			Graphics.Blit(tempRt2,tempRt,PostEffectBlurMaterial,2);



			PostEffectMaterial.SetTexture("_GlowTex", tempRt);

		}



		if(mLutifyEnable)

		{

			if(mLookUpTexture!=null)

			{

				// Expects a strip whose width is the cube size squared: a 256x16 table gives
				// uvMaxDiv 16 and _LutifyParams (1/256, 1/16, 15, blend). If grading is enabled
				// without a texture, the keyword and parameters keep their earlier state.
				float uvMaxDiv = Mathf.Sqrt(mLookUpTexture.width);

				PostEffectMaterial.EnableKeyword("_LUTIFY");

				PostEffectMaterial.SetTexture("_LutifyTex", mLookUpTexture);

				PostEffectMaterial.SetVector("_LutifyParams", new Vector4(1.0f/mLookUpTexture.width, 

				                                                          1.0f/mLookUpTexture.height,

				                                                          uvMaxDiv-1.0f,

				                                                          mLutifyBlend));

			}

		}

		else

			PostEffectMaterial.DisableKeyword("_LUTIFY");



		if(mFlashEnable)

		{

			PostEffectMaterial.EnableKeyword("_FLASH");

			PostEffectMaterial.SetFloat("_Flash", mFlashIntensity);

		}

		else

			PostEffectMaterial.DisableKeyword("_FLASH");

		



		if(ToneMappingEnable)

		{

			// While ToneMappingEnable is true, its setter has already created the mapper.
			mMoblieToneMapping.Render(PostEffectMaterial,Tempreture,Exposure,Lumen);

		}



		mBlit(source, destination, PostEffectMaterial, 0);

		



		if(tempRt!=null)

		{

			tempRt.DiscardContents();

			RenderTexture.ReleaseTemporary(tempRt);

			tempRt = null;

		}



		if(tempRt2!=null)

		{

			tempRt2.DiscardContents();

			RenderTexture.ReleaseTemporary(tempRt2);

			tempRt2 = null;

		}

	}

	



	//third effect

	public void ThirdEffect(RenderTexture source, RenderTexture destination)

	{

		if(mThirdEffect!=null)

		{

			// On Android and iPhone the chain is invoked as one multicast call. With several
			// effects, each one runs in place on source, and the result is then copied to
			// destination.
			if(Application.platform==RuntimePlatform.Android || Application.platform==RuntimePlatform.IPhonePlayer)

			{

				if(source==destination)

				{

					mThirdEffect(source,destination);

				}

				else

				{

					if(mThirdEffect.GetInvocationList().Length==1)

					{

						mThirdEffect(source,destination);

					}

					else

					{

						mThirdEffect(source,source);

						mBlit(source,destination);

					}

				}

			}

			else

			{

				// Elsewhere, a single effect whose source and destination are the same texture
				// writes into a temporary, which is then copied back.
				Delegate[] ds = mThirdEffect.GetInvocationList();

				if(ds.Length==1)

				{

					if(source==destination)

					{

						RenderTexture tempRT = RenderTexture.GetTemporary(source.width,source.height,source.depth,source.format);

						((EffectImage)ds[0])(source,tempRT);

						mBlit(tempRT,destination);

						RenderTexture.ReleaseTemporary(tempRT);

					}

					else

					{

						((EffectImage)ds[0])(source,destination);

					}

				}

				else

				{

					RenderTexture tempRT = RenderTexture.GetTemporary(source.width,source.height,source.depth,source.format);

					RenderTexture tempRT2 = RenderTexture.GetTemporary(source.width,source.height,source.depth,source.format);

					bool swap=false;

					mBlit(source,tempRT);

					// Several effects ping-pong between two temporaries. With three effects,
					// source is copied to tempRT; effect 0 writes tempRT2, effect 1 writes tempRT,
					// and effect 2 reads tempRT into destination.
					for(int i=0;i<ds.Length-1;i++)

					{

						((EffectImage)ds[i])(swap==false?tempRT:tempRT2,swap==false?tempRT2:tempRT);

						swap=!swap;

					}

					((EffectImage)ds[ds.Length-1])(swap==false?tempRT:tempRT2,destination);



					RenderTexture.ReleaseTemporary(tempRT);

					RenderTexture.ReleaseTemporary(tempRT2);

				}

			}

		}

	}



	public void OnEnable()

	{

		_OnEnable();

	}

	private void _OnEnable()

	{

		// Enables the component directly, without the quality check, then refreshes the keywords
		// and the camera mask and restarts the pipeline, creating one if it is missing.
		if(postEffectRender!=null)

			postEffectRender.enabled=true;



		ShaderState();



		MainCameraSetting(mLightEffectEnable);

		

		RenderPipline.ReStartRender();

	}



	public void OnDisable()

	{

		_OnDisable();

	}

	private void _OnDisable()

	{

		if(postEffectRender!=null)

			postEffectRender.enabled=false;



		// The tone mapper resets the material but is kept, and the grab buffer is released.
		// StopRender goes through the getter, so it can create a pipeline just to stop it.
		if(mMoblieToneMapping!=null)

		{

			mMoblieToneMapping.Disable(PostEffectMaterial);

		}



		MainCameraSetting(false);



		ClearGrabCommandBuffer();



		RenderPipline.StopRender();

	}



	// OnDestroy

	public void OnDestroy()

	{

		_OnDestroy();

	}

	private void _OnDestroy()

	{

		// Drops the camera and shadow texture references and disposes the pipeline.
		mLightFaceCamera = null;

		mShadowFaceTexture = null;



		DisposeRenderPipline();
	}



	private bool Supported

	{

		get

		{

			if (mSupported) return true;

			mSupported = SystemInfo.supportsImageEffects;

			return mSupported;

		}

	}



	private bool EarlyOutIfNotSupported(RenderTexture source, RenderTexture destination)

	{

		if (!Supported)

		{

			// Copies source to destination unchanged whenever image effects are not supported.
			mBlit(source, destination);

			return true;

		}

		return false;

	}



	private Matrix4x4 MatrixLookAtLH(Vector3 eye, Vector3 xaxis, Vector3 yaxis, Vector3 zaxis)

	{

		// The basis vectors become rows and the translation is -dot(axis, eye). Forward is negated
		// so view space looks down -z, as in Unity's view matrices. Take eye (0,15,0), right
		// (1,0,0), up (0,0,1) and forward (0,-1,0): the origin then lands at view z -15, which is
		// 15 units in front.
		xaxis = xaxis.normalized; yaxis =yaxis.normalized; zaxis = -zaxis.normalized;

		Matrix4x4 viewMatrix = new Matrix4x4();

		

		viewMatrix.SetColumn(0, new Vector4(xaxis.x, yaxis.x, zaxis.x, 0));

		viewMatrix.SetColumn(1, new Vector4(xaxis.y, yaxis.y, zaxis.y, 0));

		viewMatrix.SetColumn(2, new Vector4(xaxis.z, yaxis.z, zaxis.z, 0));

		viewMatrix.SetColumn(3, new Vector4(-Vector3.Dot(xaxis, eye), -Vector3.Dot(yaxis, eye),-Vector3.Dot(zaxis, eye), 1));

		return viewMatrix;

	}



	private int RealOrthographicSize(int orthographicSize)

	{

		int realOSize=orthographicSize;

		// The result is truncated after scaling. A base of 20 gives 12 at Low or FakeMid, 16 at
		// Mid, 24 at Wonderful, and stays 20 for any other level.
		switch(mCurQulity)

		{

		case TerrainXQualityLevel.Low:

			realOSize = (int)(realOSize*0.6f);

			break;

		case TerrainXQualityLevel.FakeMid:

			realOSize = (int)(realOSize*0.6f);

			break;

		case TerrainXQualityLevel.Mid:

			realOSize = (int)(realOSize*0.8f);

			break;

		case TerrainXQualityLevel.Wonderful:

			realOSize = (int)(realOSize*1.2f);

			break;

		}

		return realOSize;

	}



	public void SetOrthographicSize(int size)

	{

		// Updates the scaled size but not the projection matrices, which only InitProjectMatrix
		// builds.
		mOrthographicSize = size;

		mSceneShadowCameraSize = RealOrthographicSize(mOrthographicSize);

	}



	public void SetShadowOrthographicSize(int value)

	{

		mShadowOrthographicSize = value;

		mRoleCameraSize = RealOrthographicSize(mShadowOrthographicSize);

	}



	public void EnableDOFEditorMode(bool enable)

	{

		// Builds the depth-of-field material on first use; if its shader is missing, the material
		// is null here.
		if(enable)

			DOFMaterial.EnableKeyword("ENABLE_EDITOR");

		else

			DOFMaterial.DisableKeyword("ENABLE_EDITOR");

	}



	public bool HasPostEffect()

	{

		if(!this.Supported)

			return false;

		// Supported is checked first, so this always returns false without image-effect support.
		if(mGlowEnable

		   || mDOFEnable

		   || mLutifyEnable

		   || mFlashEnable

		   || mEnableToneMapping)

			return true;



		if(mThirdEffect!=null)

			return true;

		return false;

	}



	public void AddPostEffectRender()

	{

		// Reuses a component already on the camera object before adding a new one, then hands it
		// this instance. Without a main camera it does nothing.
		if(postEffectRender==null)

		{

			if(mMainCamera!=null)

			{

				postEffectRender = mMainCamera.gameObject.GetComponent<PostEffectRender>();

				if(postEffectRender==null)

				{

					postEffectRender = mMainCamera.gameObject.AddComponent<PostEffectRender>();

				}

				postEffectRender.mConst=this;

			}

		}

	}



	public void CheckPostEffectRender()

	{

		// The test compares enum order numerically. At Mid or above with no extra effects the
		// component is switched off; below Mid, or with any effect registered, it is switched on.
		if((int)mCurQulity>=(int)TerrainXQualityLevel.Mid && _thirdEffectRef.Count==0)

		{

			if(postEffectRender!=null)

				postEffectRender.enabled=false;

			else

			{

				AddPostEffectRender();

				// AddPostEffectRender leaves postEffectRender null when there is no main camera,
				// so the component is only touched once it exists.
				if(postEffectRender!=null)
					postEffectRender.enabled=false;

			}

		}

		else

		{

			if(postEffectRender!=null)

				postEffectRender.enabled=true;

			else

			{

				AddPostEffectRender();

				if(postEffectRender!=null)
					postEffectRender.enabled=true;

			}

		}

	}



	private Color lerp(Color a,Color b,float per)

	{

		// Unclamped, unlike Color.Lerp: per 2 with white and black gives (-1,-1,-1,1).
		return a+(b-a)*per;

	}



	private static int _mobileFuncCallCount = 0;

	private static bool _isMobile = false;

	

	public static bool IsMobilePlatform()

	{

		// The answer is computed once per process and cached in the static fields. The Windows
		// editor and player count as not mobile, and so does Android on a processor whose type
		// string contains Intel or Amd; every other platform counts as mobile.
		if (_mobileFuncCallCount > 0)

			return _isMobile;



		_mobileFuncCallCount++;

		

		if (Application.platform==RuntimePlatform.WindowsEditor || Application.platform==RuntimePlatform.WindowsPlayer)

		{

			_isMobile = false;

		}

		else if (Application.platform == RuntimePlatform.Android

		         && (SystemInfo.processorType.Contains("Intel") || SystemInfo.processorType.Contains("Amd")))

		{

			_isMobile = false;

		}

		else

		{

			_isMobile = true;

		}



		return _isMobile;		

	}

}
