// Stands in for Camera Filter Pack's HardLight filter: a hard-light blend over the picture, blended in by BlendFX.
using UnityEngine;

public class CameraFilterPack_HardLight : MonoBehaviour
{
	[Range(0f, 1f)] public float BlendFX = 1.0f;
	private Material SCMaterial;

	void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
	{
		if (SCMaterial == null)
			SCMaterial = new Material(Shader.Find("CameraFilterPack/HardLight")) { hideFlags = HideFlags.HideAndDontSave };
		SCMaterial.SetFloat("_Value", BlendFX);
		Graphics.Blit(sourceTexture, destTexture, SCMaterial);
	}

	void OnDisable()
	{
		if (SCMaterial)
			DestroyImmediate(SCMaterial);
	}
}
