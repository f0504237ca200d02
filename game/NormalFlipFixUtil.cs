/*
 * Sets the renderer's shared material _FlipFix to -1 on start and back to 1 when disabled,
 * affecting every renderer sharing it.
 */
using UnityEngine;

public class NormalFlipFixUtil : MonoBehaviour
{

    public MeshRenderer meshRender;

    private Material material;

	// Use this for initialization
	void Start ()
	{
	    if (meshRender != null)
	    {
	        material = meshRender.sharedMaterial;
	        material.SetFloat("_FlipFix", -1);
	    }
	}

    void OnDisable()
    {
        if (material != null)
        {
            material.SetFloat("_FlipFix", 1);
        }
    }
}
