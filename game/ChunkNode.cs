/*
 * Wraps one terrain chunk: each child carrying a TerrainLayoutInfo becomes a LodNode, and nodes
 * whose lod is at or below a requested level are loaded. A fast load starts those nodes at once
 * and counts them. A normal load queues them, and Update starts the queue head each call. Every
 * node reports back through LoadedCallBack, which takes it off the queue and counts down fast
 * loads. Once all nodes report loaded, it static-batches the chunk's meshes once and forwards
 * quality changes to the nodes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
internal class ChunkNode
{
	[HideInInspector]
	[SerializeField]
	private LodNode[] _lodNode;

	[HideInInspector]
	[SerializeField]
	private int _chunkID;

	[HideInInspector]
	[SerializeField]
	private Transform _chunkObj;

	[HideInInspector]
	[SerializeField]
	private List<LodNode> _waitLoadList = new List<LodNode>();

	/// <summary>
	/// Fast loads started and not yet reported back through LoadedCallBack; it is clamped at zero
	/// there before FastLoadCallBack is raised.
	/// </summary>
	private int _fastLoadCount;

	/// <summary>
	/// Set by CombineStatic. Once true, later load reports skip combining, and OnQualityChange is
	/// passed on to the LOD nodes.
	/// </summary>
	private bool _isStaticCombined;

	public Action FastLoadCallBack;

	public Action<string, Mesh> ObjCombinedCallBack;

	public int ChunkID => _chunkID;

	public int LODCount => _lodNode.Length;

	public ChunkNode(Transform chunkObj, int id)
	{
		_chunkID = id;
		_chunkObj = chunkObj;
		List<LodNode> list = new List<LodNode>();
		int i = 0;
		for (; i < _chunkObj.childCount; i++)
		{
			TerrainLayoutInfo component = _chunkObj.GetChild(i).GetComponent<TerrainLayoutInfo>();
			if (!(component == null))
			{
				LodNode lodNode = new LodNode(component);
				lodNode.LoadedCallBack = LoadedCallBack;
				list.Add(lodNode);
			}
		}
		_lodNode = list.ToArray();
	}

	public void UpdateVisiableCell(ELod lod, bool isFastLoad = false)
	{
		// Clearing first makes each call replace the queue, so nodes left from an earlier, higher
		// request stop being loaded by Update.
		_waitLoadList.Clear();
		int count = _lodNode.Length;
		for (int i = 0; i < count; i++)
		{
			// A node is picked when its lod compares at or below the requested one, so
			// ELod.LOD_NONE is passed to pick none.
			if (_lodNode[i].lod <= lod)
			{
				_lodNode[i].LoadedCallBack = LoadedCallBack;
				if (isFastLoad)
				{
					_fastLoadCount++;
					_lodNode[i].isFastLoad = isFastLoad;
					_lodNode[i].LoadCell();
				}
				else if (!_waitLoadList.Contains(_lodNode[i]))
				{
					_waitLoadList.Add(_lodNode[i]);
				}
			}
		}
		// When no node matched, no node will call back, so completion is raised here directly.
		if (isFastLoad && _fastLoadCount == 0)
		{
			FastLoadCallBack();
		}
	}

	public bool Update()
	{
		// The head leaves the queue only when its LoadedCallBack runs, so LoadCell can be called
		// on the same node over several frames. A true result tells TerrainXNode this chunk is
		// done.
		if (_waitLoadList.Count != 0)
		{
			_waitLoadList[0].LoadCell();
			return false;
		}
		return true;
	}

	public void OnDestroy()
	{
		int count = _waitLoadList.Count;
		for (int i = 0; i < count; i++)
		{
			_waitLoadList[i].DestroyCell();
		}
		_waitLoadList.Clear();
		count = _lodNode.Length;
		for (int j = 0; j < count; j++)
		{
			_lodNode[j].DestroyCell();
			_lodNode[j] = null;
		}
		_lodNode = null;
	}

	public void OnQualityChange()
	{
		if (!_isStaticCombined)
		{
			return;
		}
		int count = _lodNode.Length;
		for (int i = 0; i < count; i++)
		{
			_lodNode[i].OnQualityChange();
		}
	}

	private void LoadedCallBack(LodNode self)
	{
		_waitLoadList.Remove(self);
		if (self.isFastLoad)
		{
			_fastLoadCount--;
			if (_fastLoadCount <= 0)
			{
				_fastLoadCount = 0;
				if (FastLoadCallBack != null)
				{
					FastLoadCallBack();
				}
			}
		}
		if (_isStaticCombined)
		{
			return;
		}
		// Combining waits until every LOD node reports loaded, not only the ones requested now.
		int count = _lodNode.Length;
		for (int i = 0; i < count; i++)
		{
			if (!_lodNode[i].IsLoaded)
			{
				return;
			}
		}
		CombineStatic();
		OnQualityChange();
	}

	public void CombineStatic()
	{
		_isStaticCombined = true;
		if (_chunkObj == null)
		{
			return;
		}
		MeshFilter[] componentsInChildren = _chunkObj.GetComponentsInChildren<MeshFilter>();
		List<GameObject> list = new List<GameObject>();
		int count = componentsInChildren.Length;
		CannotCombineNode cannotCombineNode = null;
		for (int i = 0; i < count; i++)
		{
			MeshFilter meshFilter = componentsInChildren[i];
			Mesh sharedMesh = meshFilter.sharedMesh;
			if (sharedMesh == null)
			{
				Debug.LogError("mesh资源丢失 : " + meshFilter.gameObject.name);
				continue;
			}
			// Meshes marked with CannotCombineNode are left out of batching, and the marker
			// component is removed.
			cannotCombineNode = meshFilter.GetComponent<CannotCombineNode>();
			if (cannotCombineNode != null)
			{
				UnityEngine.Object.DestroyImmediate(cannotCombineNode);
				continue;
			}
			if (ObjCombinedCallBack != null)
			{
				ObjCombinedCallBack(meshFilter.gameObject.name, sharedMesh);
			}
			list.Add(meshFilter.gameObject);
		}
		// The chunk object is used as the static batching root for all collected objects.
		StaticBatchingUtility.Combine(list.ToArray(), _chunkObj.gameObject);
	}
}
