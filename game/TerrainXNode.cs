/*
 * Holds one ChunkNode per grid index and drives their loading. Fast loads raise _fastLoadCount,
 * and chunk callbacks count it down to set IsFastLoadOver. Normal loads queue chunk indices in
 * _pendingList, and Update works on the head until that chunk reports done. Meshes reported from
 * static combining are kept by name. After fast load, once nothing is pending, Update destroys one
 * listed mesh per frame when GPUInstancing.supportsInstancing is false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
internal class TerrainXNode
{
	[HideInInspector]
	[SerializeField]
	private ChunkNode[] _chunkNode;

	[HideInInspector]
	[SerializeField]
	private List<int> _pendingList = new List<int>();

	private bool _isFastLoadOver;

	private int _fastLoadCount;

	/// <summary>
	/// Parallel lists: the count at the same index is how many combine reports remain before the
	/// name moves to _delMeshList. For example, a count of 2 drops to 1 and then moves the name.
	/// </summary>
	[HideInInspector]
	[SerializeField]
	private List<string> _canDelMeshRecord = new List<string>();

	[HideInInspector]
	[SerializeField]
	private List<int> _delCountList = new List<int>();

	[HideInInspector]
	[SerializeField]
	private Dictionary<string, Mesh> _delMeshDic = new Dictionary<string, Mesh>();

	[HideInInspector]
	[SerializeField]
	private List<string> _delMeshList = new List<string>();

	public bool IsFastLoadOver => _isFastLoadOver;

	public void DeleteAllCell(int[] indexArray)
	{
		int count = indexArray.Length;
		for (int i = 0; i < count; i++)
		{
			_chunkNode[indexArray[i]].UpdateVisiableCell(ELod.LOD_NONE, isFastLoad: false);
		}
	}

	public void LoadAllCell()
	{
		_isFastLoadOver = false;
		_fastLoadCount = 0;
		int count = _chunkNode.Length;
		for (int i = 0; i < count; i++)
		{
			// The expected total is the sum of LOD nodes across chunks; chunks with 3 and 2 nodes
			// expect 5 reports.
			_fastLoadCount += _chunkNode[i].LODCount;
		}
		for (int j = 0; j < count; j++)
		{
			_chunkNode[j].FastLoadCallBack = FastLoadCallBack;
			_chunkNode[j].ObjCombinedCallBack = ChunkObjCombinedCallBack;
			_chunkNode[j].UpdateVisiableCell(ELod.LOD_3, isFastLoad: true);
		}
	}

	public void UpdateVisiableCell(int[] indexArray, ELod lod, bool isFastLoad = false)
	{
		int count = indexArray.Length;
		for (int i = 0; i < count; i++)
		{
			_chunkNode[indexArray[i]].ObjCombinedCallBack = ChunkObjCombinedCallBack;
			if (isFastLoad)
			{
				_chunkNode[indexArray[i]].FastLoadCallBack = FastLoadCallBack;
				// Each fast-loaded chunk adds one expected report here.
				_fastLoadCount++;
			}
			else if (!_pendingList.Contains(indexArray[i]))
			{
				_pendingList.Add(indexArray[i]);
			}
			_chunkNode[indexArray[i]].UpdateVisiableCell(lod, isFastLoad);
		}
	}

	public void Update()
	{
		if (_pendingList.Count == 0)
		{
			if (!_isFastLoadOver)
			{
				return;
			}
			if (_delMeshList.Count <= 0 || GPUInstancing.supportsInstancing)
			{
				return;
			}
			string meshName = _delMeshList[0];
			_delMeshList.RemoveAt(0);
			Mesh mesh = _delMeshDic[meshName];
			_delMeshDic.Remove(meshName);
			// The mesh is destroyed with assets allowed, since it was taken from a shared mesh.
			UnityEngine.Object.DestroyImmediate(mesh, true);
		}
		else if (_chunkNode[_pendingList[0]].Update())
		{
			// The head is removed only after its chunk's own queue is empty.
			_pendingList.RemoveAt(0);
		}
	}

	public void Destroy()
	{
		_pendingList.Clear();
		_delMeshDic.Clear();
		_delMeshList.Clear();
		int count = _chunkNode.Length;
		for (int i = 0; i < count; i++)
		{
			_chunkNode[i].OnDestroy();
			_chunkNode[i] = null;
		}
		_chunkNode = null;
	}

	public void OnQualityChange()
	{
		int count = _chunkNode.Length;
		for (int i = 0; i < count; i++)
		{
			_chunkNode[i].OnQualityChange();
		}
	}

	private void FastLoadCallBack()
	{
		_fastLoadCount--;
		if (_fastLoadCount <= 0)
		{
			_fastLoadCount = 0;
			_isFastLoadOver = true;
		}
	}

	private void ChunkObjCombinedCallBack(string name, Mesh mesh)
	{
		int recordIndex = _canDelMeshRecord.IndexOf(name);
		if (recordIndex > -1)
		{
			int value = _delCountList[recordIndex] - 1;
			_delCountList[recordIndex] = value;
			if (value < 1)
			{
				_canDelMeshRecord.RemoveAt(recordIndex);
				_delCountList.RemoveAt(recordIndex);
				_delMeshList.Add(name);
			}
		}
		// Only the first mesh reported under a name is kept.
		if (!_delMeshDic.ContainsKey(name))
		{
			_delMeshDic.Add(name, mesh);
		}
	}
}
