// Stands in for Camera Filter Pack's Color_RGB filter: a colour change of the picture, blended in by value.
using UnityEngine;

public class CameraFilterPack_Color_RGB : MonoBehaviour
{
	[Range(0f, 1f)] public float value = 1.0f;
	private Material SCMaterial;

	void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
	{
		if (SCMaterial == null)
			SCMaterial = new Material(Shader.Find("CameraFilterPack/Color_RGB")) { hideFlags = HideFlags.HideAndDontSave };
		SCMaterial.SetFloat("_Value", value);
		Graphics.Blit(sourceTexture, destTexture, SCMaterial);
	}

	void OnDisable()
	{
		if (SCMaterial)
			DestroyImmediate(SCMaterial);
	}
}
