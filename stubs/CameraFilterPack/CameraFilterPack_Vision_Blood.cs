// Stands in for Camera Filter Pack's Vision_Blood filter: blood at the screen's edges around a clear hole (HoleSize, HoleSmooth).
using UnityEngine;

public class CameraFilterPack_Vision_Blood : MonoBehaviour
{
	[Range(0.01f, 1f)] public float HoleSize = 0.6f;
	[Range(-1f, 1f)] public float HoleSmooth = 0.3f;
	private Material SCMaterial;

	void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
	{
		if (SCMaterial == null)
			SCMaterial = new Material(Shader.Find("CameraFilterPack/Vision_Blood")) { hideFlags = HideFlags.HideAndDontSave };
		SCMaterial.SetFloat("_Value", HoleSize);
		SCMaterial.SetFloat("_Value2", HoleSmooth);
		Graphics.Blit(sourceTexture, destTexture, SCMaterial);
	}

	void OnDisable()
	{
		if (SCMaterial)
			DestroyImmediate(SCMaterial);
	}
}
