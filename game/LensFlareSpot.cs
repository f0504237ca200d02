/*
 * Holds one flare spot's layout and look, plus a material created from the given shader. The x
 * size is scaled by height/width so a spot comes out square on screen. LensFlareCS reads these
 * values when drawing, and RALRATROLensFlare can overwrite them every frame.
 */
using UnityEngine;

public class LensFlareSpot {
	
	private float		m_fLinePos;

	private Vector2		m_v2Size = Vector2.one;			
	private Texture		m_texture;
	private Color		m_color=Color.white;
	private Texture		m_ocllusionTexture;
	private float		m_expose=1.0f;

	private Material m_material;
	private bool m_isOcllusion;

	/// <summary>
	/// Shared by all instances and never reset. Each new spot gets a render queue one higher than
	/// the one before, starting at 3000.
	/// </summary>
	static private int	m_sCount;

	public LensFlareSpot(bool isOcllusion,float fSize,float fLinePos,Shader shader,Texture texture,Color color,float expose){
		m_isOcllusion = isOcllusion;
		// Aspect correction: fSize 0.1 on a 1920x1080 screen gives an x size of 0.05625 and a y
		// size of 0.1.
		m_v2Size = new Vector2(fSize*Screen.height/Screen.width,fSize);
		m_fLinePos = fLinePos;
		m_color = color;
		m_texture = texture;
		m_expose = expose;
		m_material = new Material(shader);
		m_material.renderQueue = 3000 + m_sCount;
		m_material.mainTexture = texture;
		m_sCount++;
	}
	
	public Vector2 SpotSize{
		get{
			return m_v2Size;
		}
		set{
			// The setter applies the same aspect correction, so the getter returns the corrected
			// size, not the value that was passed in.
			m_v2Size.x = value.x*Screen.height/Screen.width;
			m_v2Size.y = value.y;
		}
	}
	
	public float SpotLinePos{
		get{
			return m_fLinePos;
		}
		set{
			m_fLinePos = value;
		}
	}
	public float Expose{
		get{
			return m_expose;
		}
		set{
			m_expose = value;
		}
	}
	public Color SpotColor{
		get{
			return m_color;
		}
		set{
			m_color = value;
		}
	}
	
	public Material SpotMaterial{
		get{
			return m_material;
		}
		set{
			m_material = value;
		}
	}
	
	public Texture SpotTexture{
		set{
			m_texture = value;
			if(m_material!=null)
				m_material.mainTexture = m_texture;
		}
	}
	
	public Texture OcllusionTexture{
		set{
			m_ocllusionTexture = value;
			// The texture is bound only for spots built with occlusion enabled that have a
			// material.
			if(m_material!=null && m_isOcllusion)
				m_material.SetTexture("_OcllusionTex",m_ocllusionTexture);
		}
	}
}
