/*
 * Draws lens-flare spots on the main camera's image. Each frame it projects a light transform into
 * screen UV space and derives an intensity. That intensity is 1 inside the screen's corner radius,
 * fades to 0 beyond it, and is 0 behind the camera. It then computes a second fade from distance
 * to the screen center. Each LensFlareSpot is drawn as a textured quad in orthographic GL space
 * along the line from the light through the screen center, and the source is then blitted to the
 * destination. RALRATROLensFlare fills in the light, spots and settings.
 */
using UnityEngine;
using System.Collections.Generic;

public class LensFlareCS : MonoBehaviour {
	private Camera m_mainCamera;
	[HideInInspector]
	public Shader m_spotShader;

	[HideInInspector]
	public List<LensFlareSpot> m_spotsList = new List<LensFlareSpot>();

	[HideInInspector]
	public float m_fadeoutRange = 0.5f;
	[HideInInspector]
	public Transform m_light;
	[HideInInspector]
	public bool m_isOcllusion;

	void Awake(){
		m_mainCamera = LightFaceEffect.MainCamera;
	}

	private Vector4 m_v4SunUV = Vector4.zero;
	private float m_intensity = 1.0f;
	void OnRenderImage(RenderTexture s,RenderTexture d) 
	{
		// GPU projection times view gives clip space, and MultiplyPoint divides by w, so x and y
		// land in -1..1 and are remapped to 0..1 UV.
		Matrix4x4 VPMatrix=GL.GetGPUProjectionMatrix(m_mainCamera.projectionMatrix,true)*m_mainCamera.worldToCameraMatrix;
		
		Vector3 lightNdc=VPMatrix.MultiplyPoint(m_light.position);
		
		m_v4SunUV=new Vector4( 0.5f*lightNdc.x+0.5f, 0.5f*lightNdc.y+0.5f, 0f, 0f );
		
		Vector2 sunUV=Vector2.zero;
		sunUV.Set(m_v4SunUV.x,m_v4SunUV.y);
		// The distance is measured in units of the center-to-corner distance (0.707), minus 1. It
		// is -1 at the center, 0 at a corner and positive beyond. With m_fadeoutRange 0.5,
		// intensity stays 1 up to a corner and falls to 0 at 1.5 corner distances.
		float dist=Vector2.Distance( sunUV, new Vector2(0.5f,0.5f) ) / 0.707f-1;
		
		Vector3 cameraToLight = m_mainCamera.worldToCameraMatrix.MultiplyPoint(m_light.position);
		cameraToLight.Normalize();
		// Camera space looks down -z, so a positive dot product means the light is in front.
		// Lights behind the camera get zero intensity.
		float cosAngle = Vector3.Dot(new Vector3(0, 0, -1), cameraToLight);
		
		m_intensity = LinearInterpolate(1f, 0f, dist / m_fadeoutRange) * (cosAngle > 0?1:0);
		
		Vector3 lightScreenPos=m_mainCamera.WorldToScreenPoint(m_light.position);
		
		if(lightScreenPos.z>0f && lightScreenPos.x>-m_mainCamera.pixelWidth*0.05f && lightScreenPos.x<m_mainCamera.pixelWidth*1.1f && lightScreenPos.y>-m_mainCamera.pixelHeight*0.05f && lightScreenPos.y<m_mainCamera.pixelHeight*1.1f){
			
			Vector2 center=new Vector2(m_mainCamera.pixelWidth*0.5f,m_mainCamera.pixelHeight*0.5f);
			// Distance from the center as a fraction of the half-diagonal, d. The fade is 1 up to
			// d=0.6, then falls linearly to 0 at d=1.
			float fade = Vector2.Distance(new Vector2(lightScreenPos.x,lightScreenPos.y),center)/Vector2.Distance(center,Vector2.zero) -0.6f;
			if(fade>0)
				fade = 1 - fade/0.4f;
			else
				fade = 1;
			
			GL.PushMatrix();
			// LoadOrtho sets up 0..1 coordinates, which matches the UV positions the spots are
			// given.
			GL.LoadOrtho();
			
			for(int i=0;i<m_spotsList.Count;i++){
				RenderSpot(m_spotsList[i],fade);
			}
			
			GL.PopMatrix();
		}
		
		Graphics. Blit ( s, d );
	}
	
	/// <summary>
	/// Moves along the line from the sun through the screen center. t=0 is the sun, t=0.5 is the
	/// center, and t=1 is the mirror point. For a sun at (0.8,0.5) with t=1, the result is
	/// (0.2,0.5). The y axis is then flipped.
	/// </summary>
	Vector2 GetSpotCenterPosInUVSpace(Vector2 v2SunUV,float t){
		float dist = Vector2.Distance(v2SunUV,new Vector2(0.5f,0.5f));
		
		Vector2 vectSunToCenter = new Vector2(0.5f,0.5f) - v2SunUV;
		vectSunToCenter /= dist;
		Vector2 scrPos = v2SunUV + vectSunToCenter * dist * 2.0f*t;
		scrPos.y = 1.0f-scrPos.y;
		
		return scrPos;
	}
	void RenderSpot(LensFlareSpot spot,float t){
		Vector2 vectSun = Vector2.zero;
		vectSun.Set(m_v4SunUV.x,m_v4SunUV.y);
		
		Vector2 viewSun = GetSpotCenterPosInUVSpace(vectSun,spot.SpotLinePos);
		
		spot.SpotMaterial.SetPass(0);
		spot.SpotMaterial.SetFloat("_Intensity",m_intensity);
		spot.SpotMaterial.SetColor("_Color",spot.SpotColor);
		spot.SpotMaterial.SetFloat("_Expose",spot.Expose*t);
		if(m_isOcllusion){
			spot.SpotMaterial.SetVector("_SunUV",m_v4SunUV);
		}
		// On Android and iPhone players, y is flipped once more, back to the unflipped position.
		if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer) {
			GL.Begin(GL.QUADS);
			
			GL.MultiTexCoord2(0,1.0f,0.0f);GL.Vertex3(-0.5f*spot.SpotSize.x+viewSun.x,0.5f*spot.SpotSize.y+viewSun.y,0 );
			GL.MultiTexCoord2(0,1.0f,1.0f);GL.Vertex3(-0.5f*spot.SpotSize.x+viewSun.x,-0.5f*spot.SpotSize.y+viewSun.y,0 );
			GL.MultiTexCoord2(0,0.0f,1.0f);GL.Vertex3( 0.5f*spot.SpotSize.x+viewSun.x,-0.5f*spot.SpotSize.y+viewSun.y,0 );
			GL.MultiTexCoord2(0,0.0f,0.0f);GL.Vertex3( 0.5f*spot.SpotSize.x+viewSun.x,0.5f*spot.SpotSize.y+viewSun.y,0 );
			
			GL.End();
		}
		else {
			GL.Begin(GL.QUADS);
			
			GL.MultiTexCoord2(0,1.0f,0.0f);GL.Vertex3(-0.5f*spot.SpotSize.x+viewSun.x,(1.0f-(0.5f*spot.SpotSize.y+viewSun.y)),0 );
			GL.MultiTexCoord2(0,1.0f,1.0f);GL.Vertex3(-0.5f*spot.SpotSize.x+viewSun.x,(1.0f-(-0.5f*spot.SpotSize.y+viewSun.y)),0 );
			GL.MultiTexCoord2(0,0.0f,1.0f);GL.Vertex3( 0.5f*spot.SpotSize.x+viewSun.x,(1.0f-(-0.5f*spot.SpotSize.y+viewSun.y)),0 );
			GL.MultiTexCoord2(0,0.0f,0.0f);GL.Vertex3( 0.5f*spot.SpotSize.x+viewSun.x,(1.0f-(0.5f*spot.SpotSize.y+viewSun.y)),0 );
			
			GL.End();
		}
	}
	/// <summary>
	/// t is clamped, so values outside 0..1 return the end values.
	/// </summary>
	float LinearInterpolate(float a, float b, float t)
	{
		if ( t < 0.0f ) return a;
		if ( t > 1.0f ) return b;
		return a*(1-t)+b*t;
	}
}
