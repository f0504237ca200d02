/*
 * Places an invisible sun marker at a fixed offset from the look-at target and renders god rays
 * toward it as a full-screen image effect. Start reads the scene light named "sun" and reduces its
 * direction to signs and a slope. Each frame, UpdatePos turns those into a world offset, and
 * OnRenderImage projects the marker to the screen, fades the effect by distance from the screen
 * center, and runs a chain of quarter-resolution blits. The marker object is created lazily and
 * carries a RALRATROLensFlare built from lensData, so the flare follows the same point. Quality
 * and depth are static and shared by every instance.
 */
using UnityEngine;

public class GRLightCamera : MonoBehaviour {
	[SerializeField,HideInInspector]
	private float _expose=0.12f;
	public float SunDistance = 50;
	public float SunHeight = 20;
	public Texture[] lensData;
	private Transform _lightpos;
	/// <summary>
	/// Lazily creates the marker and its flare on first read. Spot i gets size 0.15-(3-i)*0.03 and
	/// line position (3-i)*0.2, so i=0 gives 0.06 and 0.6, and i=3 gives 0.15 and 0. Init is called
	/// only after every spot has been added, because Init builds the LensFlareCS spots from that
	/// list. Spot colors take _sunColor as it is at creation time.
	/// </summary>
	private Transform LightPos{
		get{
			if(_lightpos==null){
				_lightpos = new GameObject("light pos").transform;
				RALRATROLensFlare lensFlare = _lightpos.gameObject.AddComponent<RALRATROLensFlare>();
				for(int i=0;i<lensData.Length;i++){
					RALRATROLensFlare.SpotData data = new RALRATROLensFlare.SpotData();
					data.m_texture = lensData[i];
					data.m_color = _sunColor;
					data.m_size = 0.15f-((3-i)*0.03f);
					data.m_pos = (3-i)*(0.2f);
					data.m_expose = 5;
					lensFlare.m_spotsDataList.Add(data);
				}
				lensFlare.Init();
			}
			return _lightpos;
		}
	}
	private Transform _target;
	/// <summary>
	/// Each read re-syncs with LightFaceEffect.LookAtTarget, so a value set here is replaced on the
	/// next read whenever the two differ.
	/// </summary>
	public Transform Target{
		get{
			if (_target!=LightFace.LookAtTarget) {
				_target = LightFace.LookAtTarget;
			}
			return _target;
		}
		set{
			_target=value;
		}
	}
	private LightFaceEffect _lfe;
	private LightFaceEffect LightFace{
		get{
			if (_lfe==null) {
				_lfe = FindObjectOfType<LightFaceEffect>();
			}
			return _lfe;
		}
	}
	public float Expose{
		get{
			return _expose;
		}
		set{
			_expose=value;
		}
	}
	[SerializeField,HideInInspector]
	private float _density=0.2f;
	public float Density{
		get{
			return _density;
		}
		set{
			_density=value;
			material.SetFloat("Density",_density);
		}
	}
	[HideInInspector,SerializeField]
	private Color _sunColor;
	public Color SunColor{
		get{
			return _sunColor;
		}
		set{
			_sunColor=value;
			material.SetVector("_SunColor",_sunColor);
		}
	}
	private static GodRayQuality globalQuality=GodRayQuality.Fast;
	private static DepthTextureMode depth=DepthTextureMode.None;
	public static GodRayQuality Quality{
		set{
			globalQuality=value;
			ReSetQuality();
		}
	}
	public static DepthTextureMode Depth{
		set{
			depth=value;
			ReSetQuality();
		}
	}
	
	/// <summary>
	/// Close wins when either input asks for it. mQuality keeps its Fast initializer until one of
	/// the two setters runs.
	/// </summary>
	private static void ReSetQuality(){
		if(depth==DepthTextureMode.None || globalQuality==GodRayQuality.Close){
			mQuality=GodRayQuality.Close;
			return;
		}
		mQuality=GodRayQuality.Fast;
	}
	private Camera _cam;
	private Camera Cam{
		get{
			if(_cam==null)
			{
				_cam=LightFaceEffect.MainCamera;
			}
			return _cam;
		}
	}
	private Material curMaterial;
	Vector3 center;
	private static GodRayQuality mQuality = GodRayQuality.Fast;
	private Vector3 sunDir;
	private Shader _curShader;
	private Shader CurShader{
		get{
			if(_curShader==null){
				_curShader=Shader.Find("GOE/GodRayOptimize");
			}
			return _curShader;
		}
	}
	
	private Material material{
		get{
			if(curMaterial==null)
			{
				curMaterial=new Material(CurShader);
				curMaterial.hideFlags=HideFlags.HideAndDontSave;
			}
			return curMaterial;
		}
		
	}
	
	void Start(){
		if (!SystemInfo.supportsImageEffects)
		{
			enabled = false;	
			return;
		}
		
		if (!CurShader || !CurShader.isSupported)
		{
			enabled = false;	
			return;
		}
		material.SetVector("_SunColor",_sunColor);
		material.SetFloat("Density",_density);
		// center is half the camera's pixel size, with z=0. Its length, the half-diagonal, is the
		// divisor that normalizes distance in OnRenderImage.
		center = new Vector2(Cam.pixelWidth*0.5f,Cam.pixelHeight*0.5f);
		Light sun = GameObject.Find("sun").GetComponent<Light>();
		sunDir=sun.transform.forward;
		// Keeps only sign flags in x and z and the z/x slope in y. UpdatePos uses these to rebuild
		// the horizontal offset.
		sunDir = new Vector3(sunDir.x<0?1:-1,sunDir.z/sunDir.x,sunDir.y<0?1:-1);
		
		UpdatePos();
	}
	
	/// <summary>
	/// Returns without drawing when destination is null. With no material it does a plain copy.
	/// DiscardContents tells the GPU the old contents are not needed.
	/// </summary>
	void mBlit(RenderTexture source, RenderTexture destination, Material mat=null, int pass=-1){
		if(destination==null){
			return;	
		}
		if(mat==null){
			destination.DiscardContents();
			Graphics.Blit(source, destination);
			return;	
		}
		
		destination.DiscardContents();
		Graphics.Blit(source,destination, mat, pass);
	}
	
	[ImageEffectOpaque]
	void OnRenderImage (RenderTexture sourceTexture, RenderTexture destTexture){
		UpdatePos();
		var prePos=Cam.WorldToScreenPoint(LightPos.position);
		// Draws only when the marker is in front of the camera and roughly on screen: x from -5%
		// to 110% of the width, y from -50% to 150% of the height. Otherwise the source is copied
		// through unchanged.
		if(prePos.z>0 && prePos.x>-Cam.pixelWidth*0.05f && prePos.x<Cam.pixelWidth*1.1f && prePos.y>-Cam.pixelHeight*0.5f
		   && prePos.y<Cam.pixelHeight*1.5f){
			var pos=Cam.WorldToViewportPoint(LightPos.position);
			// Let d be the distance from center divided by the half-diagonal. Past d=0.6 the fade
			// drops linearly, reaching 0 at d=1. For d from 0.4 to 0.6 it stays 1. Below 0.4 it is
			// clamped between 0.5 and 1, so d=0.3 gives (0.5)*1.6=0.8, and d=0 gives 0.32, which
			// is clamped to 0.5.
			float fade = Vector2.Distance(new Vector2(prePos.x,prePos.y),center)/Vector2.Distance(center,Vector2.zero) -0.6f;
			if(fade>0)
				fade = 1 - fade*2.5f;
			else if(fade<-0.2f){
				fade = (fade+0.8f)*1.6f;
				fade = Mathf.Clamp(fade,0.5f,1.0f);
			}
			else
				fade = 1;
			// The viewport position's z slot is reused to carry the faded exposure to the shader.
			pos.z=Expose*fade;
			material.SetVector("ScreenLightPos",pos);
			RenderTexture lrColorB=RenderTexture.GetTemporary(Screen.width/4,Screen.height/4,0);
			RenderTexture lrDepthBuffer=RenderTexture.GetTemporary(Screen.width/4,Screen.height/4,0);
			RenderTexture tmpBuffer1=RenderTexture.GetTemporary(Screen.width/4,Screen.height/4,0);
			
			// Pass 1 (Fast) or pass 2 downsamples into lrColorB. A plain copy of that result is
			// then bound as _DepthBuffer.
			mBlit(sourceTexture,lrColorB,material,mQuality==GodRayQuality.Fast?1:2);
			
			mBlit(lrColorB,lrDepthBuffer, null, -1 );
			
			material.SetTexture("_DepthBuffer",lrDepthBuffer);
			
			// Four ping-pong blits with pass 0 alternate between the two buffers. The one bound as
			// _ColorBuffer afterwards is tmpBuffer1, which was written by the third blit.
			mBlit(lrColorB, tmpBuffer1, material, 0);
			
			mBlit(tmpBuffer1, lrColorB, material, 0);
			
			mBlit(lrColorB, tmpBuffer1, material, 0);
			
			mBlit(tmpBuffer1, lrColorB, material, 0);
			
			material.SetTexture("_ColorBuffer",tmpBuffer1);
			
			// Pass 3 composites onto the full-resolution image. The temporaries are released only
			// after this last use.
			mBlit( sourceTexture, destTexture, material, 3 );
			
			RenderTexture.ReleaseTemporary(lrColorB);
			RenderTexture.ReleaseTemporary(lrDepthBuffer);
			RenderTexture.ReleaseTemporary(tmpBuffer1);
			
		}
		else{
			
			mBlit(sourceTexture,destTexture, null, -1);
			
		}
	}
	
	void OnEnable()
	{
		if(material!=null){
			material.SetVector("_SunColor",_sunColor);
			material.SetFloat("Density",_density);
		}
	}
	
	void OnDisable()
	{
		if(material)
		{
			DestroyImmediate(material);
		}
		if(_lightpos!=null){
			DestroyImmediate(_lightpos.gameObject);
			_lightpos=null;
		}
	}
	void OnDestroy(){
		if(material)
		{
			DestroyImmediate(material);
		}
		if(_lightpos!=null){
			DestroyImmediate(_lightpos.gameObject);
			_lightpos=null;
		}
	}
	void UpdatePos(){
		if (Target==null) {
			return;
		}
		// Gives a horizontal offset of length SunDistance whose z/x ratio follows the stored
		// slope. With SunDistance 50 and slope 1, x=±35.36 and z=±35.36. SunHeight is added
		// straight to y.
		var x=Mathf.Sqrt(SunDistance*SunDistance/(1+sunDir.y*sunDir.y))*sunDir.x;
		var z=x*sunDir.y*sunDir.z;
		LightPos.position=Target.position+new Vector3(x,SunHeight,z);
	}
}
