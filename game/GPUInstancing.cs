/*
 * Draws baked mesh instances with GPU instancing, showing only those in chunk and LOD combinations
 * the terrain reports as visible. GPUInstancing registers as an observer of the scene's
 * TerrainBehaviour. Each ObserverUpdate hands it chunk/LOD pairs, and Update then re-culls one
 * InstancingObject per frame while drawing all of them every frame. Each InstancingObject owns a
 * mesh, a material and an InstancingObjectProperty that maps ChunkLodPair keys to per-instance
 * matrices and lightmap scale-offsets. Culling rebuilds the matrix array and property block that
 * Draw passes to Graphics.DrawMeshInstanced. When the device lacks instancing support, nothing is
 * started or drawn.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GPUInstancing : MonoBehaviour, ITerrainXBehaviourObserver
{
    [SerializeField, HideInInspector]
    private InstancingObject[] _objs;
    [SerializeField, HideInInspector]
    private int _count = 0;
    /// <summary>
    /// Static and shared by every instance: set from SystemInfo in Awake and OnEnable, cleared in
    /// OnDisable, and checked by ObserverUpdate before it accepts new culling data.
    /// </summary>
    public static bool supportsInstancing = false;

    void Update()
    {
        if (!supportsInstancing) return;
        // Culling work is spread over frames, one object per frame. With 4 objects a pass takes 4
        // frames, and objects not yet re-culled keep drawing their previous instance set.
        if(_needCulling)
        {
            _objs[(int)_currentCulling++].UpdateCulling(_cullingPairs);
            if (_currentCulling >= _count)
            {
                _needCulling = false;
                _currentCulling = 0;
            }
        }
        else
        {
            // Once a pass is finished, the pair array is no longer needed, so the reference is
            // dropped.
            _cullingPairs = null;
        }
        for (int i = 0; i < _count; i++)
        {
            _objs[i].Draw();
        }
    }

    void OnDisable()
    {
        supportsInstancing = false;
        var tb= FindObjectOfType<TerrainBehaviour>();
        if (tb != null)
            tb.RemoveObserver(this);
    }

    void Awake()
    {
        supportsInstancing = SystemInfo.supportsInstancing;
        // Disabling the component also stops Update, so no drawing happens on unsupported
        // hardware.
        enabled = supportsInstancing;
        if(supportsInstancing==false)
        {
            // Zeroing the count means the loop below starts no objects and Update and ShowAllChunk
            // touch none.
            _count = 0;
        }
        for(int i=0;i<_count;i++)
        {
            _objs[i].Start(supportsInstancing);
        }
        if(supportsInstancing)
            FindObjectOfType<TerrainBehaviour>().RegisterObserver(this);
    }

    void OnEnable()
    {
        supportsInstancing = SystemInfo.supportsInstancing;
        enabled = supportsInstancing;
        if (supportsInstancing == false)
        {
            _count = 0;
        }
        for (int i = 0; i < _count; i++)
        {
            _objs[i].Start(supportsInstancing);
        }
        if (supportsInstancing)
            FindObjectOfType<TerrainBehaviour>().RegisterObserver(this);
    }
    /// <summary>
    /// True while a culling pass is in progress; _currentCulling is the index of the next object to
    /// re-cull.
    /// </summary>
    private bool _needCulling;
    private uint _currentCulling;
    private ChunkLodPair[] _cullingPairs;
    public void ObserverUpdate(ChunkLodPair[] cullingPairs)
    {
        if (supportsInstancing == false) return;
        // A call that arrives mid-pass replaces the pairs and restarts the pass from the first
        // object.
        _cullingPairs = null;
        _cullingPairs = cullingPairs;
        _needCulling = true;
        _currentCulling = 0;
    }

    /// <summary>
    /// Makes every object draw all of its instances, whatever the last culling result was.
    /// </summary>
    public void ShowAllChunk()
    {
        for (int i = 0; i < _count; i++)
        {
            _objs[i].ShowAll();
        }
    }

}
/// <summary>
/// One instanced draw: a mesh and material, plus the current visible instance matrices and their
/// lightmap scale-offsets.
/// </summary>
[System.Serializable]
public class InstancingObject
{
    [SerializeField, HideInInspector]
    private Mesh _mesh;
    [SerializeField, HideInInspector]
    private Material _mat;
    Matrix4x4[] _matrices;
    private List<Matrix4x4> _matricesTemp;
    private List<Vector4> _lightmapSTTempList;
    private int _count;
    [SerializeField]
    private InstancingObjectProperty _property;
    private MaterialPropertyBlock _matPropertyBlock;
    [SerializeField]
    private int _lightmapIndex;
    public void Start(bool enable)
    {
        // Passing false releases the mesh and material and zeroes the count, so Draw returns
        // immediately afterward.
        _mat.enableInstancing = enable;
        if (enable == false)
        {
            Release();
            return;
        }
        // A negative index means no lightmap; otherwise the lightmap texture at that index is
        // bound for the shader to sample.
        if (_lightmapIndex > -1)
        {
            _mat.SetTexture("_instancingLightmap", LightmapSettings.lightmaps[_lightmapIndex].lightmapColor);
        }
        // Init must run before the lists are sized, because Count reads the dictionary that Init
        // builds.
        _property.Init();
        
        if (_matPropertyBlock == null)
        {
            _matPropertyBlock = new MaterialPropertyBlock();
        }
        if(_matricesTemp == null)
        {
            _matricesTemp = new List<Matrix4x4>(_property.Count);
        }
        if (_lightmapSTTempList == null)
        {
            _lightmapSTTempList = new List<Vector4>(_property.Count);
        }
    }

    /// <summary>
    /// Rebuilds the draw data from every stored instance regardless of chunk or LOD.
    /// </summary>
    public void ShowAll()
    {
        var datas = _property.GetAllProperties();
        _matricesTemp.Clear();
        _lightmapSTTempList.Clear();
        for (int i = 0; i < datas.Length; i++)
        {
            _matricesTemp.Add(datas[i].matrix);
            _lightmapSTTempList.Add(datas[i].lightmapST);
        }
        _matrices = _matricesTemp.ToArray();

        if(_lightmapSTTempList.Count>0)
        {
            // A fresh block is made each time because, in Unity, an array property's length is
            // fixed by the first array set on a block, so reusing it would cap a longer list.
            _matPropertyBlock = null;
            _matPropertyBlock = new MaterialPropertyBlock();
            _matPropertyBlock.SetVectorArray("instanceLightmapST", _lightmapSTTempList);
        }
        _count= _matricesTemp.Count;
    }

    public void Draw()
    {
        // Covers both a released object and an empty culling result.
        if (_count == 0) return;
        Graphics.DrawMeshInstanced(_mesh, 0, _mat, _matrices, _count, _matPropertyBlock);
    }

    public void UpdateCulling(ChunkLodPair[] cullingPairs)
    {
        // While LightFaceEffect reports story mode, culling is bypassed and every instance is
        // drawn.
        if(LightFaceEffect._isInStory)
        {
            ShowAll();
            return;
        }

        _matricesTemp.Clear();
        _lightmapSTTempList.Clear();
        // The returned list is shared and is cleared on the next call, so it is copied into the
        // temporary lists right away.
        var datas = _property.GetCullingproperty(cullingPairs);
        for (int i = 0; i < datas.Count; i++)
        {
            _matricesTemp.Add(datas[i].matrix);
            _lightmapSTTempList.Add(datas[i].lightmapST);
        }
        _matrices = _matricesTemp.ToArray();
        if (_lightmapSTTempList.Count > 0)
        {
            _matPropertyBlock = null;
            _matPropertyBlock = new MaterialPropertyBlock();
            _matPropertyBlock.SetVectorArray("instanceLightmapST", _lightmapSTTempList);
        }
        _count = _matricesTemp.Count;
    }

    void Release()
    {
        _count = 0;
        _mat = null;
        _mesh = null;
    }
}

/// <summary>
/// Holds per-instance data serialized as parallel arrays: index i of the matrix, chunk ID, LOD and
/// lightmap arrays describes one instance. Init turns these arrays into a lookup keyed by chunk and
/// LOD.
/// </summary>
[System.Serializable]
class InstancingObjectProperty
{
    BestDict<ChunkLodPair, InstanceObjectPorpertyData> _propertyDic;
    [SerializeField, HideInInspector]
    private Matrix4x4[] matrixTemp;
    [SerializeField, HideInInspector]
    private int[] chunkIDTemp;
    [SerializeField,HideInInspector]
    private ELod[] lodTemp;
    [SerializeField, HideInInspector]
    private Vector4[] _lightmapScaleOffsetArray;
    public int Count
    {
        get { return _propertyDic.Count; }
    }

    public InstancingObjectProperty(Matrix4x4[] m, int[] chunkID,ELod[] lod,Vector4[] lightmapST)
    {
        matrixTemp = m;
        chunkIDTemp = chunkID;
        lodTemp = lod;
        this._lightmapScaleOffsetArray = lightmapST;

        // A shorter lightmap array is replaced with zero vectors of matching length, so indexing
        // by matrix index in Init cannot run past its end.
        if (_lightmapScaleOffsetArray.Length < matrixTemp.Length)
        {
            _lightmapScaleOffsetArray = new Vector4[matrixTemp.Length];
        }

        
    }

    /// <summary>
    /// Builds the dictionary only once. The serialized arrays are then dropped, so a second call
    /// keeps the existing dictionary.
    /// </summary>
    public void Init()
    {
        if (_propertyDic == null)
        {
            _propertyDic = new BestDict<ChunkLodPair, InstanceObjectPorpertyData>();

            if (matrixTemp != null)
            {
                for (int i = 0; i < matrixTemp.Length; i++)
                {
                    _propertyDic.Add(new ChunkLodPair(chunkIDTemp[i], lodTemp[i]),
                        new InstanceObjectPorpertyData(matrixTemp[i],_lightmapScaleOffsetArray[i]));
                }
            }
            tempList = new List<InstanceObjectPorpertyData>(_propertyDic.Count);

        }
        matrixTemp = null;
        chunkIDTemp = null;
        lodTemp = null;
        _lightmapScaleOffsetArray = null;
    }
    private List<InstanceObjectPorpertyData> tempList;
    /// <summary>
    /// For each visible pair, collects instances at that pair's LOD and at every lower LOD down to,
    /// but not including, LOD_NONE. If a pair's lod is two steps above LOD_NONE, two keys are
    /// looked up for that chunk. The indexer's result is appended with AddRange, so each key yields
    /// a collection of instances.
    /// </summary>
    public List<InstanceObjectPorpertyData> GetCullingproperty(ChunkLodPair[] cullingPairs)
    {
        tempList.Clear();
        for (int i = 0; i < cullingPairs.Length; i++)
        {
            var pair = cullingPairs[i];
            
            for (ELod lod = pair.lod; lod > ELod.LOD_NONE; lod--)
            {
                tempList.AddRange(_propertyDic[new ChunkLodPair(pair.chunkID, lod)]);
            }
        }
        
        // The same list object is returned on every call.
        return tempList;
    }

    public InstanceObjectPorpertyData[] GetAllProperties()
    {
        return _propertyDic.GetAllValue();
    }
}
class InstanceObjectPorpertyData
{
    public Matrix4x4 matrix;
    public Vector4 lightmapST;
    public InstanceObjectPorpertyData(Matrix4x4 m, Vector4 v)
    {
        matrix = m;
        lightmapST = v;
    }
}

/// <summary>
/// Key for a terrain chunk at one LOD level, with value equality on both fields so separately
/// constructed pairs find the same dictionary entries.
/// </summary>
[System.Serializable]
public class ChunkLodPair
{
    public int chunkID;
    public ELod lod;
    public ChunkLodPair(int chunkID, ELod lod)
    {
        this.chunkID = chunkID;
        this.lod = lod;
    }

    public static bool operator ==(ChunkLodPair a,ChunkLodPair b)
    {
        if (a.chunkID == b.chunkID && a.lod == b.lod)
            return true;
        return false;
    }
    public static bool operator !=(ChunkLodPair a, ChunkLodPair b)
    {
        if (a == b)
            return false;
        return true;
    }

    public override bool Equals(object obj)
    {
        return this == (ChunkLodPair)obj;
    }

    /// <summary>
    /// For chunk 2 and an lod whose hash is 1, the result is 2*31+1 = 63.
    /// </summary>
    public override int GetHashCode()
    {
        // The hash is built from the same fields that equality compares.
        return chunkID * 31 + lod.GetHashCode();
    }
}
