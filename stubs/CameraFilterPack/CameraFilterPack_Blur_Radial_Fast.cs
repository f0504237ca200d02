// Stands in for Camera Filter Pack's Blur_Radial_Fast filter: a radial blur out of the screen's centre, its strength Intensity.
using UnityEngine;

public class CameraFilterPack_Blur_Radial_Fast : MonoBehaviour
{
	[Range(-0.5f, 0.5f)] public float Intensity = 0.125f;
	private Material SCMaterial;

	void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
	{
		if (SCMaterial == null)
			SCMaterial = new Material(Shader.Find("CameraFilterPack/Blur_Radial_Fast")) { hideFlags = HideFlags.HideAndDontSave };
		SCMaterial.SetFloat("_Value", Intensity);
		Graphics.Blit(sourceTexture, destTexture, SCMaterial);
	}

	void OnDisable()
	{
		if (SCMaterial)
			DestroyImmediate(SCMaterial);
	}
}
