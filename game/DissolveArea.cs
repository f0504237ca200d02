/*
 * Swaps the renderers under this object to see-through copies of their materials while a tracked
 * target stands inside a box around it, and restores the originals when it leaves. Start caches
 * the transform and builds two maps per renderer: the original materials, and copies made from a
 * dissolve shader, or from the renderer's own material when isBillboard is set. Update runs only
 * while this renderer is visible. It first polls for a LightFaceEffect, then tests that effect's
 * LookAtTarget against the box on every frame. The swaps happen only on a change of state, and
 * OnDestroy destroys both material sets.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(MeshRenderer))]
public class DissolveArea : MonoBehaviour
{
    /// <summary>
    /// Renderers on this layer are left out of copying and of the swaps made by ToTransparent,
    /// ToSolidNow and Alpha.
    /// </summary>
    const int BillboardLayer = 23;

    /// <summary>
    /// Full box extent on x and z, centred on position plus offset; y is only an upper height limit
    /// above that point, see IsInArea.
    /// </summary>
    public Vector3 size = new Vector3(25, 1, 25);
    public Vector3 offset;
    public float threshold = 0.4f;
    public bool isBillboard;

    private Transform mSelf = null;
    /// <summary>
    /// Written into each copied material's _Alpha when it is built and again whenever Alpha is set.
    /// </summary>
    [HideInInspector, SerializeField]
    float _alpha = 0.5f;

    /// <summary>
    /// True while the copies are applied; it keeps ToTransparent and ToSolid from redoing the swap
    /// every frame.
    /// </summary>
    private bool _isTransparent;
    /// <summary>
    /// Set by OnBecameVisible and cleared by OnBecameInvisible, so Update does nothing while no
    /// camera sees this renderer.
    /// </summary>
    private bool _enable = false;

    /// <summary>
    /// Original material arrays per renderer, filled in InitMaterial and put back by ToSolid and
    /// ToSolidNow.
    /// </summary>
    private Dictionary<Renderer, Material[]> mOldMatDic = new Dictionary<Renderer, Material[]>();
    /// <summary>
    /// Copied materials per renderer, in the same slot order as the originals; a slot whose
    /// original was null stays null.
    /// </summary>
    private Dictionary<Renderer, Material[]> mNewMatDic = new Dictionary<Renderer, Material[]>();
    [HideInInspector, SerializeField]
    Shader _dissolveshader;

    LightFaceEffect _lf;
    /// <summary>
    /// Stays false until FindObjectOfType finds a LightFaceEffect; UpdateTransparent reads _lf, so
    /// it runs only after this turns true.
    /// </summary>
    bool _lfeEnable = false;
    Camera mCamera;

    /// <summary>
    /// Template built from Shader; each non-billboard slot gets its own Instantiate copy of it.
    /// </summary>
    Material mMaterial;

    public float Alpha
    {
        get
        {
            return _alpha;
        }
        // Pushes the value into the copies of every renderer found now, inactive children
        // included; renderers with no map entry are skipped.
        set
        {
            _alpha = value;
            foreach (Renderer mr in gameObject.GetComponentsInChildren<Renderer>(true))
            {
                if (mr is MeshRenderer || mr is SkinnedMeshRenderer)
                {
                    if (mr.gameObject.layer != BillboardLayer)
                    {
                        Material[] mats = null;
                        if (mNewMatDic.TryGetValue(mr, out mats))
                        {
                            for (int i = 0; i < mats.Length; i++)
                            {
                                mats[i].SetFloat("_Alpha", _alpha);
                            }
                        }
                    }
                }
            }
        }
    }

    public Shader Shader
    {
        get
        {
            // Found by name the first time it is needed, unless a shader was assigned first.
            if (_dissolveshader == null)
            {
                _dissolveshader = Shader.Find("GOE/PBRAlphaTestBlend");
            }
            return _dissolveshader;
        }
        set
        {
            _dissolveshader = value;
        }
    }

    void Start()
    {
        mSelf = transform;
        mCamera = Camera.main;
        InitMaterial();
    }

    /// <summary>
    /// Renderers come from active children only, since the call without true skips inactive ones,
    /// plus this object's own renderer added once. If there are none, or the first has no material
    /// slots, both maps stay empty and later swaps do nothing.
    /// </summary>
    private void InitMaterial()
    {
        Renderer[] mrs = gameObject.GetComponentsInChildren<Renderer>();
        Renderer mMeshRenderer = GetComponent<Renderer>();

        List<Renderer> newMrs = new List<Renderer>();
        if (mrs.Length > 0)
        {
            newMrs.AddRange(mrs);
        }
        if (mMeshRenderer != null && !newMrs.Contains(mMeshRenderer))
        {
            newMrs.Add(mMeshRenderer);
        }
        mrs = newMrs.ToArray();
        if (mrs.Length == 0 || mrs[0].materials.Length == 0)
        {
            return;
        }


        // Clearing first lets a second call run without Add hitting keys that already exist.
        mNewMatDic.Clear();
        mOldMatDic.Clear();

        mMaterial = new Material(Shader);
        for (int index = 0; index < mrs.Length; ++index)
        {
            Renderer mr = mrs[index];
            if (mr is MeshRenderer || mr is SkinnedMeshRenderer)
            {
                if (mr.gameObject.layer != BillboardLayer)   //这里主要是建筑
                {
                    mOldMatDic.Add(mr, mr.materials);
                    Material[] newMats = null;
                    if (!mNewMatDic.TryGetValue(mr, out newMats))
                    {
                        newMats = new Material[mr.materials.Length];
                        for (int i = 0; i < mr.materials.Length; i++)
                        {
                            if (mr.materials[i] != null)
                            {
                                Material newMat = null;
                                // A billboard copy starts from the renderer's first material and
                                // keeps its shader; other slots start from the dissolve template.
                                if (!isBillboard)
                                {
                                    newMat = Instantiate(mMaterial);
                                }
                                else    //这里是特效
                                {
                                    newMat = Instantiate(mr.material);
                                }
                                // Texture, colour and cutoff of the original slot carry over, so
                                // the copy keeps its look apart from the alpha.
                                newMat.SetTexture("_MainTex", mr.materials[i].mainTexture);
                                newMat.SetColor("_Color", mr.materials[i].GetColor("_Color"));
                                newMat.SetFloat("_Alpha", _alpha);
                                if (mr.materials[i].HasProperty("_Cutoff"))
                                {
                                    newMat.SetFloat("_Cutoff", mr.materials[i].GetFloat("_Cutoff"));
                                }
                                newMats[i] = newMat;
                            }
                        }
                        mNewMatDic.Add(mr, newMats);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The first visible frame that finds a LightFaceEffect only stores it, and area checks start
    /// on the next frame; until one exists, the search repeats on every visible frame.
    /// </summary>
    private void Update()
    {
        if (!_enable)
            return;
        if (!_lfeEnable)
        {
            _lf = FindObjectOfType<LightFaceEffect>();
            if (_lf)
                _lfeEnable = true;
            return;
        }
        UpdateTransparent();
    }

    public void UpdateTransparent()
    {
        // With no target the current state is kept, with no swap in either direction.
        if (_lf.LookAtTarget == null)
            return;
        if (IsInArea())
        {
            ToTransparent();
        }
        else
        {
            ToSolid();
        }
    }

    /// <summary>
    /// Horizontal tests use strict half extents, and the vertical test only caps the height above
    /// the base. Example with size (25,1,25), zero offset and self at the origin: a target at (10,
    /// 0.5, -12) gives 10&lt;12.5, 12&lt;12.5 and 0.5&lt;1, so true. At height 3, 3 is not below 1,
    /// so false. Any target below the base passes the height test.
    /// </summary>
    public bool IsInArea()
    {
        Vector3 playerPos = _lf.LookAtTarget.position;
        Vector3 selfPos = mSelf.position;
        float xDis = Mathf.Abs(selfPos.x + offset.x - playerPos.x);
        float zDis = Mathf.Abs(selfPos.z + offset.z - playerPos.z);
        float actionheight = playerPos.y - (selfPos.y + offset.y);

        if (xDis < size.x * 0.5f && zDis < size.z * 0.5f && actionheight < size.y)
        {
            return true;
        }

        return false;
    }

    private void OnDrawGizmosSelected() //在inspector中选中对象的话，会画出包围盒
    {
        Gizmos.DrawCube(transform.position + offset, size);
    }

    void ToTransparent()
    {
        if (_isTransparent)
            return;
        // With no copies, because InitMaterial returned early, the state stays solid.
        if (mNewMatDic == null || mNewMatDic.Count <= 0)
            return;
        // Includes inactive children, so their materials are swapped as well.
        foreach (Renderer mr in gameObject.GetComponentsInChildren<Renderer>(true))
        {
            if (mr is MeshRenderer || mr is SkinnedMeshRenderer)
            {
                if (mr.gameObject.layer != BillboardLayer)
                {
                    Material[] mats = null;
                    if (mNewMatDic.TryGetValue(mr, out mats))
                    {
                        mr.materials = mats;
                    }
                }
            }
        }
        _isTransparent = true;
    }

    void ToSolid()
    {
        if (!_isTransparent)
            return;
        if (mOldMatDic == null || mOldMatDic.Count <= 0)
            return;
        // Only active renderers are visited and layer is not checked; billboard-layer renderers
        // were not stored in InitMaterial, so the lookup skips them.
        foreach (Renderer mr in gameObject.GetComponentsInChildren<Renderer>())
        {
            if (mr is MeshRenderer || mr is SkinnedMeshRenderer)
            {
                Material[] mats = null;
                if (mOldMatDic.TryGetValue(mr, out mats))
                {
                    mr.materials = mats;
                }
            }
        }
        _isTransparent = false;
    }

    /// <summary>
    /// Public form of ToSolid that also reaches inactive children and skips the billboard layer.
    /// </summary>
    public void ToSolidNow()
    {
        if (!_isTransparent)
            return;
        if (mOldMatDic == null || mOldMatDic.Count <= 0)
            return;
        foreach (Renderer mr in gameObject.GetComponentsInChildren<Renderer>(true))
        {
            if (mr is MeshRenderer || mr is SkinnedMeshRenderer)
            {
                if (mr.gameObject.layer != BillboardLayer)
                {
                    Material[] mats = null;
                    if (mOldMatDic.TryGetValue(mr, out mats))
                    {
                        mr.materials = mats;
                    }
                }
            }
        }
        _isTransparent = false;
    }

    /// <summary>
    /// Destroys every copy and every stored original, nulls both maps and resets the effect flag.
    /// </summary>
    void OnDestroy()
    {
        foreach (var item in mNewMatDic)
        {
            for (int i = 0; i < item.Value.Length; i++)
            {
                if (item.Value[i] != null)
                {
                    UnityEngine.Object.Destroy(item.Value[i]);
                    item.Value[i] = null;
                }
            }
        }
        mNewMatDic.Clear();
        mNewMatDic = null;

        foreach (var item in mOldMatDic)
        {
            for (int i = 0; i < item.Value.Length; i++)
            {
                if (item.Value[i] != null)
                {
                    UnityEngine.Object.Destroy(item.Value[i]);
                    item.Value[i] = null;
                }
            }
        }

        mOldMatDic.Clear();
        mOldMatDic = null;
        _lfeEnable = false;
    }
    /// <summary>
    /// Sets the named float on every copied material; the originals are not touched.
    /// </summary>
    void SetMaterialtTimeProperty(string strProperty, float time)
    {
        foreach (var item in mNewMatDic)
        {
            for (int i = 0; i < item.Value.Length; i++)
            {
                if (item.Value[i] != null)
                {
                    item.Value[i].SetFloat(strProperty, time);
                }
            }
        }
    }

    /// <summary>
    /// These callbacks come from this object's MeshRenderer, which RequireComponent guarantees is
    /// present.
    /// </summary>
    void OnBecameVisible()
    {
        _enable = true;
    }

    void OnBecameInvisible()
    {
        _enable = false;
    }
}
