/*
 * Swaps the renderers under this object between their own materials and transparent copies,
 * depending on whether a given position lies inside a box on the XZ plane. Start builds both
 * material sets once, making one copy of the "GOE/Lightmap Transparent" shader material per
 * non-null material and keeping its main texture. UpdateTransparent switches through ToTransparent
 * or ToSolid, and isTransparent makes each switch happen only once per change of state. OnDestroy
 * restores the original materials, then destroys the copies.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

[AddComponentMenu("RALRATRO/Transparent Area")]
[Obfuscation(Exclude = true)]
public class TransparentArea : MonoBehaviour
{
    /// <summary>
    /// Box centre offset from this transform; IsInArea reads only X and Z, while the gizmo draws
    /// all three axes.
    /// </summary>
    public Vector3 offset;
    /// <summary>
    /// Full box size, halved in IsInArea.
    /// </summary>
    public Vector3 size;

    Transform mSelf;
    /// <summary>
    /// Original shared material arrays per renderer, captured in Start and written back by ToSolid.
    /// </summary>
    Dictionary<Renderer, Material[]> mOldMatDic = new Dictionary<Renderer, Material[]>();
    /// <summary>
    /// Transparent arrays per renderer, the same length as the originals; slots whose source
    /// material is null stay null.
    /// </summary>
    Dictionary<Renderer, Material[]> mNewMatDic = new Dictionary<Renderer, Material[]>(); 
    bool isTransparent;
    Material mMaterial;
    private void Start ()
    {
        mSelf = transform;

        // If the shader is missing, both dictionaries stay empty and both swap methods do nothing.
        var shader = Shader.Find("GOE/Lightmap Transparent");
        if (shader == null)
        {
            return;
        }

        mMaterial = new Material(shader);
        DontDestroyOnLoad(mMaterial);

        var renders = gameObject.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renders.Length; i++)
        {
            var render = renders[i];

            // Only mesh and skinned mesh renderers are swapped, and objects on layer 23 are left
            // alone, in Start and in both swap methods alike.
            if (render is MeshRenderer || render is SkinnedMeshRenderer)
            {
                if(render.gameObject.layer == 23)
                    continue;
                mOldMatDic.Add(render, render.sharedMaterials);
                Material[] materials = null;
                if(!mNewMatDic.TryGetValue(render, out materials))
                {
                    materials = new Material[render.sharedMaterials.Length];
                    for (int j = 0; j < render.sharedMaterials.Length; j++)
                    {
                        if (render.sharedMaterials[j] != null)
                        {
                            var mat = Instantiate<Material>(mMaterial);
                            DontDestroyOnLoad(mat);
                            // Only the main texture is carried over; no other property of the
                            // original material is copied.
                            mat.SetTexture("_MainTex", render.sharedMaterials[j].mainTexture);
                            materials[j] = mat;
                        }
                    }
                    mNewMatDic.Add(render, materials);
                }
            }
        }
    }

    /// <summary>
    /// A null hero leaves the current material state unchanged.
    /// </summary>
    public void UpdateTransparent(Transform hero)
    {
        if (hero == null)
        {
            return;
        }
        if (IsInArea(hero.position))
        {
            ToTransparent();
        }
        else
        {
            ToSolid();
        }
    }

    public bool IsInArea(Vector3 pos)
    {
        // Strict half-size test: with size.x 10 and offset 0, a point 4.9 units away on X is
        // inside, while 5 is not.
        float xDelta = Mathf.Abs(mSelf.position.x + offset.x - pos.x);        
        float zDelta = Mathf.Abs(mSelf.position.z + offset.z - pos.z);

          if (xDelta < (size.x / 2) && zDelta < (size.z / 2))
        {
            return true;
        }
        return false;
    }

    private void OnDrawGizmosSelected()
    {
        Gizmos.DrawCube(transform.position + offset, size);
    }

    private void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "Dog14.png");
    }

    void ToTransparent()
    {
        if(isTransparent)
            return;
        if (mNewMatDic == null || mNewMatDic.Count <= 0)
        {
            return;
        }
        // Renderers are fetched again on each swap, so any renderer without a dictionary entry
        // from Start is skipped.
        var renders = gameObject.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renders.Length; i++)
        {
            var render = renders[i];
            if (render is MeshRenderer || render is SkinnedMeshRenderer)
            {
                if (render.gameObject.layer == 23)
                    continue;

                Material[] materials = null;
                if(mNewMatDic.TryGetValue(render,out materials))
                {
                    render.sharedMaterials = materials;
                }
            }
        }

        isTransparent = true;
    }

    void ToSolid()
    {
        if (!isTransparent)
            return;
        if (mOldMatDic == null || mOldMatDic.Count <= 0)
        {
            return;
        }
        var renders = gameObject.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renders.Length; i++)
        {
            var render = renders[i];
            if (render is MeshRenderer || render is SkinnedMeshRenderer)
            {
                if (render.gameObject.layer == 23)
                    continue;
                Material[] materials = null;
                if(mOldMatDic.TryGetValue(render, out materials))
                {
                    render.sharedMaterials = materials;
                }
            }
        }
        isTransparent = false;
    }

    private void OnDestroy()
    {
        // The renderers get their own materials back before the copies are destroyed.
        ToSolid();
        // Only the copies and the template material are destroyed; the original materials are left
        // in place.
        foreach (var materials in mNewMatDic.Values)
        {
            for (int i = 0; i < materials.Length; i++)
            {
                if (materials[i] != null)
                    Destroy(materials[i]);
            }
        }
        mNewMatDic.Clear();
        if (mMaterial != null)
            Destroy(mMaterial);
    }
}
