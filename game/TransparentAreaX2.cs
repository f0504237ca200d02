/*
 * Makes this object's child meshes see-through while the camera's look-at target stands inside a
 * box on the X–Z plane, then ramps them back before restoring them. Start records each child
 * renderer's original shared materials and builds one copy of a transparent shader material per
 * non-null slot, carrying over colour, illumination factor and main texture. Update finds the
 * target through the camera's CameraControl and calls UpdateTransparent. That method swaps in the
 * copies on entry, starts a wait on exit, drives "_transFactor" on the copies from curtime, and
 * swaps the originals back once the wait passes time.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("MU/Transparent AreaX2")]
public class TransparentAreaX2 : MonoBehaviour {

    /**
     * 时间，半透的时间
     */
    public float time = 0.1f;

    /**
     * 可以根据这个value调整区域位置
     */
    public Vector3 offset = new Vector3(0, 0, 0);  // 表明所在的位置宽
    /**
    * 可以根据这个value调整区域大小
    */
    public Vector3 size;  // 表明宽和长



    /// <summary>
    /// Seconds since the last entry or exit, reset to 0 by UpdateTransparent and advanced only in
    /// Update.
    /// </summary>
    private float curtime = 0;

    private Transform mSelf = null;
    private bool isTransparent = false;
    /// <summary>
    /// True from leaving the area until ToSolid runs. While it is set, re-entering does not cancel
    /// the wait, because isTransparent is still true; the swap back happens and the next frame
    /// swaps in again.
    /// </summary>
    private bool isWaitTransparent = false;

    private Transform mTarget = null;
    private Camera mCamera = null;
    private Material mMaterial = null;


    /// <summary>
    /// Keys are only MeshRenderer or SkinnedMeshRenderer children not on layer 23. Both maps share
    /// the same keys.
    /// </summary>
    private Dictionary<Renderer, Material[]> mOldMatDic = new Dictionary<Renderer, Material[]>();
    private Dictionary<Renderer, Material[]> mNewMatDic = new Dictionary<Renderer, Material[]>();
    private List<Renderer> rendererList = new List<Renderer>();

    void Start() {
        mSelf = this.transform;


        mCamera = Camera.main;
        if (mCamera != null) {
            CameraControl mCameraController = mCamera.GetComponent<CameraControl>();
            mTarget = mCameraController != null ? mCameraController.mLookAt : null;
        }

        // If the shader is missing, Start stops here. The maps and rendererList stay empty, so no
        // material is ever swapped or faded.
        Shader _shader = Shader.Find(@"GOE/Lightmap Transparent2");
        if (_shader == null) return;
        mMaterial = new Material(_shader);

        Object.DontDestroyOnLoad(mMaterial);

        Renderer[] mRendererArray = this.gameObject.GetComponentsInChildren<Renderer>(true);
        // This list is fixed at Start and drives the fading. The material swaps query the children
        // again on each call.
        rendererList.AddRange(mRendererArray);

        for (int i = 0; i < mRendererArray.Length; ++i) {
            var renderer = mRendererArray[i];
            if ((renderer is MeshRenderer || renderer is SkinnedMeshRenderer) && renderer.gameObject.layer != 23) {
                mOldMatDic.Add(renderer, renderer.sharedMaterials);
                Material[] mNewMatArray = null;
                if (!mNewMatDic.TryGetValue(renderer, out mNewMatArray)) {
                    // The copy array has the original's length, so slot indices line up. Null
                    // source slots stay null, and the fade loop skips them.
                    mNewMatArray = new Material[renderer.sharedMaterials.Length];
                    for (int j = 0; j < renderer.sharedMaterials.Length; ++j)
                    {
                        if (renderer.sharedMaterials[j] != null)
                        {
                            Material mNewMat = Instantiate(mMaterial);
                            Object.DontDestroyOnLoad(mNewMat);
                            mNewMat.SetColor("_Color", renderer.sharedMaterials[j].GetColor("_Color"));
                            mNewMat.SetFloat("_IllumFactor", renderer.sharedMaterials[j].GetFloat("_IllumFactor"));
                            mNewMat.SetTexture("_MainTex", renderer.sharedMaterials[j].mainTexture);

                            mNewMatArray[j] = mNewMat;
                        }
                    }

                    mNewMatDic.Add(renderer, mNewMatArray);
                }
            }
        }
    }

    //本area的protoType半透meshRenderer!!!!!!
    void Update() {
        // The target is retried each frame because the camera may not have set mLookAt by Start.
        if (mTarget == null && mCamera != null) {
            CameraControl mCameraController = mCamera.GetComponent<CameraControl>();
            mTarget = mCameraController != null ? mCameraController.mLookAt : null;
        }

        // With no target, nothing changes and curtime does not advance.
        if (mTarget == null) return;

        UpdateTransparent(mTarget);

        // The clock advances after the update, so the first frame after a switch sees curtime 0.
        curtime += Time.deltaTime;
    }


    public void UpdateTransparent(Transform hero) {
        // This overwrites the inspector value on every call, so the fade always lasts 0.1 s.
        time = 0.1f;  // 半透时间为0.1
        if (hero == null) return;
        // Entering the area swaps at once. Example: a centre x of 5 and a size.x of 10 count the
        // target as inside for 0 < x < 10.
        if (IsInArea(hero.position) && !isTransparent) {
            ToTransparent();
            // Resetting the clock makes the fade-in start at factor 1.
            curtime = 0;
        }   // 这里的思路是这样的，当检测到主角进入透明区域的时候，就将全部的模型上的材质都变成半透的
        else if (!IsInArea(hero.position) && isTransparent && !isWaitTransparent) {
            // Leaving the area does not restore at once. The copies stay on the renderers while
            // the factor ramps for `time` seconds.
            isWaitTransparent = true;
            curtime = 0;
        }

        // The comparison is strict, so ToSolid runs on the first frame where curtime passes
        // `time`.
        if (isWaitTransparent && curtime > time) {
            // ToSolid clears isTransparent, so the loop below writes no factor on this frame.
            ToSolid();
            isWaitTransparent = false;
        }

        for (int i = 0; i < rendererList.Count; ++i) {
            var renderer = rendererList[i];
            if ((renderer is MeshRenderer || renderer is SkinnedMeshRenderer) && renderer.gameObject.layer != 23) {
                Material[] mNewMatArray = null;
                if (mNewMatDic.TryGetValue(renderer, out mNewMatArray)) {
                    foreach(Material _material in mNewMatArray) {
                        if (_material == null) continue;
                        // When the meshes are solid, neither branch runs, and the copies keep the
                        // last factor written.
                        if (isTransparent && !isWaitTransparent) {
                            // The fade-in runs 1 to 0 and the fade-out below runs 0 to 1. Example:
                            // curtime 0.05 with time 0.1 gives 0.5 either way.
                            _material.SetFloat("_transFactor", 1-Mathf.Clamp01(curtime / time));
                        } else if (isWaitTransparent && isTransparent) {
                            _material.SetFloat("_transFactor", Mathf.Clamp01(curtime / time));
                        }
                    }
                    
                }
            }
        }

    }

    /// <summary>
    /// The centre is the position plus offset. Y is ignored, and a point on an edge counts as
    /// outside.
    /// </summary>
    public bool IsInArea(Vector3 pos) {
        float lP = Mathf.Abs((mSelf.position.x + offset.x) - pos.x);   //此坐标点离区域左(右)侧的距离
        float uP = Mathf.Abs((mSelf.position.z + offset.z) - pos.z);   //此坐标点离区域上(下)侧的距离
        if (lP < (size.x / 2) && uP < (size.z / 2)) {
            return true;
        }
        return false;
    }

    //原理是：设置半透区域的最大宽，最大长，不考虑Y坐标（因为区域Y值一般都是一样的）
    //判断此点：这个主角，坐标在矩形的范围内，这个主角就会半透
    void OnDrawGizmosSelected() {
        Gizmos.DrawCube(transform.position + offset, size);
    }

    void OnDrawGizmos() {
        Gizmos.DrawIcon(transform.position, "Dog14.png");
    }

    void ToTransparent() {
        if (isTransparent) return;
        // When setup produced no copies, isTransparent stays false, so this is tried again on
        // every frame while the target is inside.
        if (mNewMatDic == null || mNewMatDic.Count <= 0) return;

        // Children are queried afresh. A renderer added after Start has no entry and keeps its own
        // materials.
        Renderer[] rendererList = this.gameObject.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < rendererList.Length; ++i) {
            var renderer = rendererList[i];
            if ((renderer is MeshRenderer || renderer is SkinnedMeshRenderer) && renderer.gameObject.layer != 23) {
                Material[] mNewMatArray = null;
                if (mNewMatDic.TryGetValue(renderer, out mNewMatArray)) {
                    renderer.sharedMaterials = mNewMatArray;
                }
            }
        }

        isTransparent = true;
    }

    void ToSolid() {
        if (!isTransparent) return;
        // With nothing recorded, isTransparent stays true, and the wait in UpdateTransparent ends
        // on each call without clearing it.
        if (mOldMatDic == null || mOldMatDic.Count <= 0) return;

        Renderer[] rendererList = this.gameObject.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < rendererList.Length; ++i) {
            var renderer = rendererList[i];
            if ((renderer is MeshRenderer || renderer is SkinnedMeshRenderer) && renderer.gameObject.layer != 23) {
                Material[] mOldMatArray = null;
                if (mOldMatDic.TryGetValue(renderer, out mOldMatArray)) {
                    renderer.sharedMaterials = mOldMatArray;
                }
            }

        }

        isTransparent = false;
    }

    void OnDestroy() {
        // The originals go back before the copies are destroyed, so no renderer is left holding
        // destroyed materials.
        ToSolid();
        foreach (var mNewMatArray in mNewMatDic.Values) {
            for (int i = 0; i < mNewMatArray.Length; ++i) {
                if (mNewMatArray[i] != null) Destroy(mNewMatArray[i]);
            }
        }
        mNewMatDic.Clear();
        if (mMaterial != null) Destroy(mMaterial);
    }
}
