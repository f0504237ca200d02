/*
 * Swaps this object's renderer material to an entry of changeMats, and ResetMaterial puts
 * originMat back. Both do nothing until Start has cached the renderer.
 */
using UnityEngine;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class ObjectBehaviour : MonoBehaviour
{
    public Material originMat;
    public Material[] changeMats;

    private Renderer _renderer;
    public void ChangeMaterial(int matIndex = 0)
    {
        // Negative or out-of-range indices leave the material unchanged.
        if (matIndex < 0)
            return;
        if (_renderer == null)
            return;
        if (matIndex < changeMats.Length)
        {
            _renderer.material = changeMats[matIndex];
        }
    }

    public void ResetMaterial()
    {
        if (originMat == null || _renderer == null)
            return;
        _renderer.sharedMaterial = originMat;
    }

	// Use this for initialization
	void Start ()
    {
        _renderer = GetComponent<Renderer>();
    }
	void OnDestroy()
    {
        originMat = null;
        changeMats = null;
        _renderer = null;
    }
}
