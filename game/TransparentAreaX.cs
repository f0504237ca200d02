/*
 * Swaps the materials of this object's child mesh and skinned mesh renderers for alpha-test copies
 * while the main camera's look-at target stands inside a box, and restores them when it leaves.
 * Update keeps retrying until CameraControl on the main camera yields a target, recording
 * originals and building copies on each try. UpdateTransparent then switches state through
 * ToTransparent and ToSolid. Original materials, layers and copies live in dictionaries keyed by
 * renderer. isTransparent makes each switch run only on a change.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("IXLEVIO/Transparent AreaX")]
public class TransparentAreaX : MonoBehaviour
{

    /**
     * 可以根据这个value调整区域位置
     */
    public Vector3 offset = new Vector3(0, 0, 0);
    /**
    * 可以根据这个value调整区域大小
    */
    public Vector3 size;

    private Transform mSelf = null;
    /// <summary>
    /// True while the copies are assigned; both switches check it first, so repeated calls do
    /// nothing.
    /// </summary>
    private bool isTransparent = false;

    private Transform mTarget = null;
    private Camera mCamera = null;
    private Material mMaterial = null;

    /// <summary>
    /// Original shared materials and layers per renderer, refilled on each build and read only by
    /// ToSolid.
    /// </summary>
    private Dictionary<Renderer, Material[]> mOldMatDic = new Dictionary<Renderer, Material[]>();
    /// <summary>
    /// Per-renderer copies of mMaterial; ReleaseMaterials destroys them.
    /// </summary>
    private Dictionary<Renderer, Material[]> mNewMatDic = new Dictionary<Renderer, Material[]>();
    private Dictionary<Renderer, int> mOldLayers = new Dictionary<Renderer, int>();

    void Start()
    {
        mSelf = this.transform;

        mCamera = Camera.main;
        mTarget = null;
    }

    void Update()
    {
        //本area的protoType半透meshRenderer!!!!!!

        if (mTarget == null)
        {
            // A lost or destroyed target first restores the originals, so a rebuild never records
            // the copies as originals.
            if (isTransparent) ToSolid();
            Renderer[] mRendererArray = this.gameObject.GetComponentsInChildren<Renderer>(true);
            // Only the first renderer's material count is checked; with no renderers, or none on
            // the first, no build is tried and mTarget stays null.
            if (mRendererArray.Length > 0 && mRendererArray[0].sharedMaterials.Length > 0)
            {
                // The maps are cleared before refilling because Dictionary.Add throws on a
                // renderer already added by an earlier attempt; the copies of that attempt are
                // destroyed.
                ReleaseMaterials();
                mOldMatDic.Clear();
                mOldLayers.Clear();

                if (mCamera != null)
                {
                    CameraControl mCameraController = mCamera.GetComponent<CameraControl>();
                    mTarget = mCameraController != null ? mCameraController.mLookAt : null;
                    if (mTarget != null)
                    {
                        Shader _shader = Shader.Find(@"GOE/Effect/LightmapAlphaTestRongjie");
                        // The target is already set here, so later frames skip the build and
                        // ToTransparent finds no copies.
                        if (_shader == null) return;
                        mMaterial = new Material(_shader);

                        for (int i = 0; i < mRendererArray.Length; ++i)
                        {
                            var renderer = mRendererArray[i];
                            // Renderers on layer 23 are skipped here and in both switches.
                            if ((renderer is MeshRenderer || renderer is SkinnedMeshRenderer) && renderer.gameObject.layer != 23)
                            {
                                mOldMatDic.Add(renderer, renderer.sharedMaterials);
                                mOldLayers.Add(renderer, renderer.gameObject.layer);
                                Material[] mNewMatArray = null;
                                if (!mNewMatDic.TryGetValue(renderer, out mNewMatArray))
                                {
                                    mNewMatArray = new Material[renderer.sharedMaterials.Length];
                                    for (int j = 0; j < renderer.sharedMaterials.Length; ++j)
                                    {
                                        // Null slots stay null, so copy indices line up with
                                        // sharedMaterials.
                                        if (renderer.sharedMaterials[j] != null)
                                        {
                                            Material mNewMat = Instantiate(mMaterial);
                                            mNewMat.SetTexture("_MainTex", renderer.sharedMaterials[j].mainTexture);
                                            mNewMatArray[j] = mNewMat;
                                        }
                                    }

                                    mNewMatDic.Add(renderer, mNewMatArray);
                                }
                            }
                        }
                    }
                }
            }
        }

        if (mTarget == null) return;

        UpdateTransparent(mTarget);
    }

    public void UpdateTransparent(Transform hero)
    {
        if (hero == null) return;
        if (IsInArea(hero.position) && !isTransparent)
        {
            ToTransparent();
        }
        else if (!IsInArea(hero.position) && isTransparent)
        {
            ToSolid();
        }
    }

    /// <summary>
    /// Only X and Z are compared, with strict bounds: with mSelf at x=10, offset.x=2 and size.x=4,
    /// the centre is 12 and x passes only inside 10..14, ends excluded.
    /// </summary>
    public bool IsInArea(Vector3 pos)
    {
        float lP = Mathf.Abs((mSelf.position.x + offset.x) - pos.x);   //此坐标点离区域左(右)侧的距离
        float uP = Mathf.Abs((mSelf.position.z + offset.z) - pos.z);   //此坐标点离区域上(下)侧的距离
        if (lP < (size.x / 2) && uP < (size.z / 2)) {
            return true;
        }
        return false;
    }

    //原理是：设置半透区域的最大宽，最大长，不考虑Y坐标（因为区域Y值一般都是一样的）
    //判断此点：这个主角，坐标在矩形的范围内，这个主角就会半透
    void OnDrawGizmosSelected()
    {
        Gizmos.DrawCube(transform.position + offset, size);
    }

    void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "Dog14.png");
    }

    void ToTransparent()
    {
        if (isTransparent) return;
        // With no copies built, it returns before setting isTransparent, so the next frame's
        // UpdateTransparent tries again.
        if (mNewMatDic == null || mNewMatDic.Count <= 0) return;

        Renderer[] rendererList = this.gameObject.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < rendererList.Length; ++i)
        {
            var renderer = rendererList[i];
            if ((renderer is MeshRenderer || renderer is SkinnedMeshRenderer) && renderer.gameObject.layer != 23)
            {
                Material[] mNewMatArray = null;
                if (mNewMatDic.TryGetValue(renderer, out mNewMatArray))
                {
                    renderer.sharedMaterials = mNewMatArray;
                }

                // Layer 31 is set even on renderers that got no copy; ToSolid puts back only
                // layers recorded in mOldLayers.
                renderer.gameObject.layer = 31;
            }
        }

        isTransparent = true;
    }

    void ToSolid()
    {
        if (!isTransparent) return;
        // With no recorded originals, the flag stays true and nothing is restored.
        if (mOldMatDic == null || mOldMatDic.Count <= 0) return;

        Renderer[] rendererList = this.gameObject.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < rendererList.Length; ++i)
        {
            var renderer = rendererList[i];
            if ((renderer is MeshRenderer || renderer is SkinnedMeshRenderer) && renderer.gameObject.layer != 23)
            {
                Material[] mOldMatArray = null;
                if (mOldMatDic.TryGetValue(renderer, out mOldMatArray))
                {
                    renderer.sharedMaterials = mOldMatArray;
                }

                int oldlayer;
                if (mOldLayers.TryGetValue(renderer, out oldlayer))
                {
                    renderer.gameObject.layer = oldlayer;
                }
            }
        }

        isTransparent = false;
    }

    void ReleaseMaterials()
    {
        foreach (var mNewMatArray in mNewMatDic.Values)
        {
            for (int i = 0; i < mNewMatArray.Length; ++i)
            {
                if (mNewMatArray[i] != null) Destroy(mNewMatArray[i]);
            }
        }
        mNewMatDic.Clear();
        // mMaterial is only the template the copies were instantiated from.
        if (mMaterial != null) Destroy(mMaterial);
        mMaterial = null;
    }

    void OnDestroy()
    {
        // Originals go back before the copies are destroyed, so renderers are not left holding
        // destroyed materials.
        ToSolid();
        ReleaseMaterials();
    }

}
