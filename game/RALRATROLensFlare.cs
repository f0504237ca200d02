/*
 * Configures a lens flare for its own transform by creating or updating a LensFlareCS on the main
 * camera, with one LensFlareSpot per SpotData entry. With occlusion on, it also adds a hidden
 * child camera that renders the chosen layer at 1/8 screen resolution into a texture. That camera
 * uses a replacement shader, and the spots use an occlusion-aware shader. Init must run before
 * Update does any work. Enabling or disabling this component toggles the helper components to
 * match.
 */
using UnityEngine;
using System.Collections.Generic;

public class RALRATROLensFlare : MonoBehaviour {
	[System.Serializable]
	public class SpotData {
		public Texture m_texture;
		[Range(-1,1)]
		public float m_pos;
		[Range(0,1)]
		public float m_size = 1;
		[Range(0,10)]
		public float m_expose = 1;
		public Color m_color = Color.white;
	}

	public bool m_isOcllusion;
	public LayerMask m_ocllusionLayer;
	public Camera m_mainCamera;
	public bool m_isDebug = true;
	public List<SpotData> m_spotsDataList = new List<SpotData>();
	[Range(0,1)]
	public float m_fadeoutRange = 0.5f;

	private LensFlareCS m_lfcs;
	private Shader m_spotShader;
	private Shader m_spotOcllusionShader;
	private Shader m_ocllusionShader;
	private RenderTexture m_ocllusionInfoRTT;
	private Camera m_ocllusionCamera;
	private bool _isInited;

	/// <summary>
	/// Can be called again: the spot list is cleared and rebuilt each time. An empty data list
	/// destroys an existing LensFlareCS instead.
	/// </summary>
	public void Init(){
		if(m_mainCamera==null){
			m_mainCamera = Camera.main;
		}
		m_spotShader = Shader.Find("GOE/LensFlare/LensFlareSpot");
		Shader curShader = m_spotShader;
		if(m_isOcllusion){
			m_ocllusionShader = Shader.Find("GOE/LensFlare/LensFlareOcllusion");
			m_spotOcllusionShader = Shader.Find("GOE/LensFlare/LensFlareSpotOcllusion");
			m_ocllusionInfoRTT = CreateOcllusionRTT(Screen.width/8,Screen.height/8);
			m_ocllusionCamera = CreateOcllusionCamera(m_mainCamera.transform,m_mainCamera,"OcllusionCamera");
			m_ocllusionCamera.targetTexture = m_ocllusionInfoRTT;
			m_ocllusionCamera.SetReplacementShader(m_ocllusionShader,"");
			curShader = m_spotOcllusionShader;
		}
		if(m_spotsDataList.Count!=0){
			m_lfcs = m_mainCamera.gameObject.GetComponent<LensFlareCS>();
			if(m_lfcs==null){
				m_lfcs = m_mainCamera.gameObject.AddComponent<LensFlareCS>();
			}
			m_lfcs.m_fadeoutRange = 0.5f;
			m_lfcs.m_light = transform;
			m_lfcs.m_spotShader = curShader;
			m_lfcs.m_isOcllusion = m_isOcllusion;
			m_lfcs.m_spotsList.Clear();
			for(int i=0;i<m_spotsDataList.Count;i++){
				m_lfcs.m_spotsList.Add(new LensFlareSpot(m_isOcllusion,m_spotsDataList[i].m_size,m_spotsDataList[i].m_pos,curShader,m_spotsDataList[i].m_texture,m_spotsDataList[i].m_color,m_spotsDataList[i].m_expose));
				// The texture is null when occlusion is off, and the spot then ignores it because
				// it was built without occlusion.
				m_lfcs.m_spotsList[i].OcllusionTexture = m_ocllusionInfoRTT;
			}
		}
		else if(m_lfcs!=null){
			DestroyImmediate(m_lfcs);
		}
		_isInited = true;
	}

	void OnDisable(){
		if(m_lfcs!=null){
			m_lfcs.enabled = false;
		}
		if(m_ocllusionCamera!=null){
			m_ocllusionCamera.enabled = false;
		}
	}

	void OnEnable(){
		if(m_lfcs!=null){
			m_lfcs.enabled = true;
		}
		if(m_ocllusionCamera!=null){
			m_ocllusionCamera.enabled = true;
		}
	}

	void Update(){
		if(!_isInited){
			return;
		}
		if(m_ocllusionCamera!=null && m_ocllusionCamera.fieldOfView!=m_mainCamera.fieldOfView){
			m_ocllusionCamera.fieldOfView = m_mainCamera.fieldOfView;
		}
		// In debug mode (the default), inspector values are copied into the spots every frame,
		// matched by index. The data list must therefore have at least as many entries as were
		// built in Init.
		if(m_isDebug && m_lfcs!=null){
			m_lfcs.m_fadeoutRange = 0.5f;
			for(int i=0;i<m_lfcs.m_spotsList.Count;i++){
				m_lfcs.m_spotsList[i].SpotSize = new Vector2(m_spotsDataList[i].m_size,m_spotsDataList[i].m_size);
				m_lfcs.m_spotsList[i].SpotLinePos = m_spotsDataList[i].m_pos;
				m_lfcs.m_spotsList[i].Expose = m_spotsDataList[i].m_expose;
				m_lfcs.m_spotsList[i].SpotColor = m_spotsDataList[i].m_color;
				m_lfcs.m_spotsList[i].SpotTexture = m_spotsDataList[i].m_texture;
				m_lfcs.m_spotsList[i].OcllusionTexture = m_ocllusionInfoRTT;
			}
		}
	}

	RenderTexture CreateOcllusionRTT(int w,int h){
		RenderTexture rtt = new RenderTexture(w,h,16,RenderTextureFormat.ARGB32);
		rtt.name = "OcllusionRTT";
		rtt.wrapMode = TextureWrapMode.Clamp;
		rtt.filterMode = FilterMode.Point;
		return rtt;
	}

	/// <summary>
	/// Parented at an identity local transform, so the camera follows the main camera. It copies
	/// the main camera's settings, then overrides them. It clears to white, draws only
	/// m_ocllusionLayer, and gets depth -1.
	/// </summary>
	Camera CreateOcllusionCamera(Transform parent,Camera copyCamara,string name){
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(0,0,0);
		go.transform.localRotation = new Quaternion(0,0,0,1);
		Camera cam = go.AddComponent<Camera>();
		if(copyCamara!=null){
			cam.CopyFrom(copyCamara);
		}
		cam.backgroundColor = new Color(1,1,1,1);
		cam.clearFlags = CameraClearFlags.SolidColor;
		cam.hideFlags = HideFlags.HideAndDontSave;
		cam.cullingMask = m_ocllusionLayer;
		cam.useOcclusionCulling = false;
		cam.renderingPath = RenderingPath.Forward;
		cam.depth = -1;
		return cam;
	}
}
