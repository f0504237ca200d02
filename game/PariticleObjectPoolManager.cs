/*
 * Shows pooled particle GameObjects only for the chunks and LODs that a TerrainBehaviour reports
 * as visible. The manager registers as an observer while it is enabled. ObserverUpdate stores the
 * reported pairs, and Update hands them to one pool per frame. In its Start, each pool turns its
 * serialized object list into a lookup keyed by chunk and LOD. On culling, a pool gathers the
 * matching transforms, then activates and places that many pooled objects and hides the rest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PariticleObjectPoolManager : MonoBehaviour, ITerrainXBehaviourObserver
{
    [SerializeField, HideInInspector]
    private PariticleObjectPool[] _particles;
    [SerializeField, HideInInspector]
    private int _count;

    /// <summary>
    /// Update only runs after Start, so every pool has built its lookup and tempList before its
    /// first culling update.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < _count; i++)
        {
            _particles[i].Start();
        }
    }

    void OnEnable()
    {
        var tb = FindObjectOfType<TerrainBehaviour>();
        if (tb != null)
            tb.RegisterObserver(this);
    }

    void OnDisable()
    {
        var tb = FindObjectOfType<TerrainBehaviour>();
        if (tb != null)
            tb.RemoveObserver(this);
    }
    private bool _needCulling;
    private uint _currentCulling;
    private ChunkLodPair[] _cullingPairs;
    void Update()
    {
        if (_needCulling)
        {
            // Culling is spread one pool per frame, like the instancing manager.
            _particles[(int)_currentCulling++].UpdateCulling(_cullingPairs);
            if (_currentCulling >= _count)
            {
                _needCulling = false;
                _currentCulling = 0;
            }
        }
        else
        {
            _cullingPairs = null;
        }

    }
    
    /// <summary>
    /// A new set of pairs restarts the round at pool 0, even if the previous round had not
    /// finished, so early pools may be updated twice.
    /// </summary>
    public void ObserverUpdate(ChunkLodPair[] cullingPairs)
    {
        _cullingPairs = null;
        _cullingPairs = cullingPairs;
        _needCulling = true;
        _currentCulling = 0;
    }

    /// <summary>
    /// Activates and places every stored transform in every pool, whatever the current culling.
    /// Objects already active stay active.
    /// </summary>
    public void ShowAllChunk()
    {
        for (int i = 0; i < _particles.Length; i++)
        {
            _particles[i].ShowAll();
        }
    }

}
[System.Serializable]
public struct ParticleObject
{
    [SerializeField]
    public ParticleTransformData transformData;
    [SerializeField]
    public ChunkLodPair chunkLod;

    /// <summary>
    /// Copies the transform's values once, so later changes to that Transform are not seen by the
    /// pool.
    /// </summary>
    public ParticleObject(Transform transform,ChunkLodPair chunkLod)
    {
        transformData = new ParticleTransformData(transform.position, transform.localScale, transform.rotation);
        this.chunkLod = chunkLod;
    }

}
[System.Serializable]
class PariticleObjectPool
{
    [SerializeField, HideInInspector]
    private GameObject _prefab;
    /// <summary>
    /// Each key yields a collection of transforms that AddRange can take, so one chunk and LOD pair
    /// can hold several instances.
    /// </summary>
    [SerializeField, HideInInspector]
    private BestDict<ChunkLodPair, ParticleTransformData> _particleObjects;

    /// <summary>
    /// Pool slot i takes the i-th gathered transform, so a given object may show a different
    /// instance after each cull.
    /// </summary>
    [SerializeField, HideInInspector]
    private List<GameObject> _particlesPool;
    [SerializeField, HideInInspector]
    private List<ParticleObject> _objs;
    List<ParticleTransformData> tempList;
    public void Start()
    {

        _particleObjects = new BestDict<ChunkLodPair, ParticleTransformData>();
        for (int i = 0; i < _objs.Count; i++)
        {
            _particleObjects.Add(_objs[i].chunkLod, _objs[i].transformData);
        }
        // The list is dropped once it has been copied into the dictionary, so Start must run only
        // once.
        _objs = null;
        if (tempList == null)
            tempList = new List<ParticleTransformData>();
    }

    /// <summary>
    /// A pair at a given LOD gathers that level and each lower one above LOD_NONE. For example, if
    /// those levels hold 3 transforms and the pool has 5 objects, objects 0 to 2 are placed and
    /// shown, and 3 and 4 are hidden.
    /// </summary>
    public void UpdateCulling(ChunkLodPair[] cullingPairs)
    {
        if(LightFaceEffect._isInStory)
        {
            ShowAll();
            return;
        }
        tempList.Clear();
        for (int i = 0; i < cullingPairs.Length; i++)
        {
            var pair = cullingPairs[i];

            for (ELod lod = pair.lod; lod > ELod.LOD_NONE; lod--)
            {
                // Same rule as instancing: the visible LOD and every lower level are included.
                tempList.AddRange(_particleObjects[new ChunkLodPair(pair.chunkID, lod)]);
            }
        }
        int count = tempList.Count;
        // The pool only grows; extra instances beyond count are hidden until needed again.
        CheckPoolLength(count);

        for (int i = 0; i < count; i++)
        {
            _particlesPool[i].SetActive(true);
            var t = _particlesPool[i].transform;
            var d = tempList[i];
            t.localScale = d.scale;
            t.localRotation = d.rotation;
            t.localPosition = d.position;
        }
        for (int i = count; i < _particlesPool.Count; i++)
        {
            _particlesPool[i].SetActive(false);
        }
        // Clearing again here drops the references to the transform data between culls.
        tempList.Clear();
    }

    public void ShowAll()
    {
        ParticleTransformData[] datas = _particleObjects.GetAllValue();
        int count = datas.Length;
        CheckPoolLength(count);
        for (int i = 0; i < count; i++)
        {
            _particlesPool[i].SetActive(true);
            var t = _particlesPool[i].transform;
            var data = datas[i];
            t.localScale = data.scale;
            t.localRotation = data.rotation;
            t.localPosition = data.position;
        }
    }

    /// <summary>
    /// Grows the pool by the shortfall only. For example, a pool of 4 asked for 7 instantiates 3
    /// more. A smaller request never removes objects.
    /// </summary>
    void CheckPoolLength(int newLength)
    {
        if (_particlesPool.Count < newLength)
        {
            newLength -= _particlesPool.Count;
            for (int i = 0; i < newLength; i++)
            {
                // New instances are kept in the pool and reused on later culls.
                _particlesPool.Add(GameObject.Instantiate(_prefab));
            }
        }
    }
}
[System.Serializable]
public class ParticleTransformData
{
    [SerializeField]
    public Vector3 position;
    [SerializeField]
    public Vector3 scale;
    [SerializeField]
    public Quaternion rotation;

    public ParticleTransformData(Vector3 position, Vector3 scale, Quaternion rotation)
    {
        this.position = position;
        this.scale = scale;
        this.rotation = rotation;
    }
}
