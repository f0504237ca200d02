/*
 * Loads and unloads the prefab instances listed in one terrain layout info's record, which maps
 * each prefab name to its list of placements. LoadCell requests each prefab either from
 * SceneChunkCache or through BundleLoader, synchronously or asynchronously. OnPrefabLoaded then
 * instantiates and places every TransformInfo, applying lightmaps, dissolve areas and non-combine
 * markers. Each fully placed list raises _currentLoadedCount, and once it reaches the record's key
 * count, OnLoadedCell marks the node Loaded and fires both callbacks. DelCell destroys the
 * instances and rewinds the record cursors so LoadCell can run again; DestroyCell also drops names
 * and callbacks and destroys the layout info. Unless isFastLoad is set, the shared
 * BundleLoader.loadCount against MaxLoadCount throttles work, and throttled calls resume from
 * saved cursors.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
class LodNode
{
	public delegate void LODLoaded(LodNode self);

	public bool             IsLoaded
	{
		get { return _loadState == ELoadState.Loaded; }
	}


	/// <summary>
	/// Both callbacks fire together from OnLoadedCell, and again whenever LoadCell is called on a
	/// node that is already loaded; DestroyCell nulls them.
	/// </summary>
	public LODLoaded        LoadedCallBack;

	public Action           TempLoadCallBack;


	[HideInInspector]
	[SerializeField]
	public ELod             lod                 = ELod.LOD_NONE;

	[HideInInspector]
	[SerializeField]
	TerrainLayoutInfo       _layoutInfo;

	[HideInInspector]
	[SerializeField]
	List<string>            _prefabNameList     = new List<string>();

	[HideInInspector]
	[SerializeField]
	List<GameObject>        _loadedGos          = new List<GameObject>();

	//是否有低模
	[HideInInspector]
	[SerializeField]
	bool                    _hasLowModle;

	[HideInInspector]
	[SerializeField]
	List<string>            _lowPrefabNameList = new List<string>();
    

	//当前已经加载的prefab的数量
	int                     _currentLoadedCount;
	//加载状态
	ELoadState              _loadState;

	/// <summary>
	/// When set, loading skips the shared load-count throttle, loads bundles synchronously and
	/// requests again bundles that are already in flight; OnLoadedCell clears it after each
	/// completed load.
	/// </summary>
	public bool             isFastLoad;


	/// <summary>
	/// Collects every record key; the TransformInfoList cursors are left exactly as the layout
	/// holds them.
	/// </summary>
	public LodNode(TerrainLayoutInfo info)
	{
		_layoutInfo                 = info;
		lod                         = _layoutInfo.lod;

		Dictionary<string, TransformInfoList >.Enumerator it = info.record.GetEnumerator();
		while (it.MoveNext())
		{
			_prefabNameList.Add(it.Current.Key);

			//该prefab是否有低模
			if (it.Current.Value.hasLowModle)
			{
				_hasLowModle = true;

				if (!_lowPrefabNameList.Contains(it.Current.Key))
				{
					_lowPrefabNameList.Add(it.Current.Key);
				}
			}
		}
	}
	//load all the prefabs(instance) which in this lod node
	public void LoadCell()
	{
		// A loaded node only replays its callbacks, so a caller that sets callbacks and calls
		// LoadCell is notified in either case.
		if (_loadState == ELoadState.Loaded)
		{
			if (null != LoadedCallBack)
			{
				LoadedCallBack(this);
			}

			if (null != TempLoadCallBack)
			{
				TempLoadCallBack();
			}

			return;
		}

		// A fast load in progress is not restarted. A normal load in the Loading state runs again
		// and resumes: finished lists are skipped and partly placed lists continue from their
		// cursors.
		if (isFastLoad && _loadState == ELoadState.Loading)
		{
			return;
		}

		//闪现传送不检查
		if (!isFastLoad)
		{
			//do not load same frame 
			if (BundleLoader.loadCount > BundleLoader.MaxLoadCount)
			{
				// The state is left unchanged, so a later call can retry once the shared count
				// allows it.
				return;
			}
		}

		_loadState          = ELoadState.Loading;

		if (null != _layoutInfo)
		{
			int listCount   = _prefabNameList.Count;
			for (int i = 0; i < listCount; i++)
			{
				//a prefab more than one prefabInfo
				TransformInfoList infoList      = _layoutInfo.record[_prefabNameList[i]];
				// Current ends at List.Count + 1 once a list is fully placed, so finished lists
				// are not requested again; for example, a 3-entry list ends at 4.
				if (infoList.Current < infoList.List.Count)
				{
					LoadPrefab(_prefabNameList[i], infoList);
				}
			}
		}
		else
		{
			// With no layout info there is nothing to place, so the node becomes Loaded
			// immediately.
			OnLoadedCell();
		}
	}

	//unload this lodNode all the prefabInstances
	public void DelCell()
	{
		// Only a fully loaded node is torn down; a node that is still Loading keeps its instances.
		if (_loadState != ELoadState.Loaded)
		{
			return;
		}

		_loadState          = ELoadState.None;

		if (null != _layoutInfo)
		{
			MeshFilter selfMf;
			MeshFilter[] childMfs;
			int cLen;
			for (int i = _loadedGos.Count - 1; i >= 0; i--)
			{
				GameObject go = _loadedGos[i];
				selfMf = go.GetComponent<MeshFilter>();  
				// Meshes whose name contains "Combined Mesh" are destroyed as assets of their own,
				// on the instance and on every child, before the instance itself is destroyed.
				if (selfMf && selfMf.sharedMesh && selfMf.sharedMesh.name.Contains("Combined Mesh"))
				{
					GameObject.DestroyImmediate(selfMf.sharedMesh, true);
				}
				childMfs = go.GetComponentsInChildren<MeshFilter>();
				cLen = childMfs.Length;
				for (int j = 0; j < cLen ; j ++)
				{
					selfMf = childMfs[j];
					if (selfMf.sharedMesh && selfMf.sharedMesh.name.Contains("Combined Mesh"))
					{
						GameObject.DestroyImmediate(selfMf.sharedMesh, true);
					}
				}

				GameObject.DestroyImmediate(_loadedGos[i]);
			}
			_loadedGos.Clear();

			int infoCount   = _prefabNameList.Count;
			for (int i = 0; i < infoCount; i++)
			{
				TransformInfoList infoList      = _layoutInfo.record[_prefabNameList[i]];

				// Resetting Current, LoadIndex and isChecked lets a later LoadCell place every instance again.
				if (infoList.Current != 0)
				{
					infoList.Current        = 0;
				}
				infoList.LoadIndex          = 0;
				infoList.isChecked          = false;
			}

			// Reset so OnPrefabListLoadedCallBack counts finished lists from zero on the next
			// load.
			_currentLoadedCount     = 0;
		}
	}
	//destroy this cell's all Gameobject and script's reference 
	public void DestroyCell()
	{
		// Unlike DelCell, this runs in any load state and passes true when destroying the
		// instances.
		if (null != _layoutInfo)
		{
			//1,destroy Gameobject
			{
				MeshFilter selfMf;
				MeshFilter[] childMfs;
				int cLen;
				for (int i = _loadedGos.Count - 1; i >= 0; i--)
				{
					GameObject go = _loadedGos[i];
					selfMf = go.GetComponent<MeshFilter>();
					if (selfMf && selfMf.sharedMesh && selfMf.sharedMesh.name.Contains("Combined Mesh"))
					{
						GameObject.DestroyImmediate(selfMf.sharedMesh, true);
					}
					childMfs = go.GetComponentsInChildren<MeshFilter>();
					cLen = childMfs.Length;
					for (int j = 0; j < cLen; j++)
					{
						selfMf = childMfs[j];
						if (selfMf.sharedMesh && selfMf.sharedMesh.name.Contains("Combined Mesh"))
						{
							GameObject.DestroyImmediate(selfMf.sharedMesh, true);
						}
					}

					GameObject.DestroyImmediate(_loadedGos[i], true);
				}
			}

			for (int i = _loadedGos.Count - 1; i >= 0; i--)
			{
				GameObject.DestroyImmediate(_loadedGos[i], true);
			}
			_loadedGos.Clear();

			int infoCount   = _prefabNameList.Count;
			for (int i = 0; i < infoCount; i++)
			{
				_layoutInfo.record[_prefabNameList[i]].Current       = 0;
			}

			_prefabNameList.Clear();

			//2,clear reference 
			LoadedCallBack              = null;
			TempLoadCallBack            = null;
			_currentLoadedCount         = 0;
			_loadState                  = ELoadState.None;

			// The layout info object itself is destroyed after its record cursors have been reset.
			GameObject.DestroyImmediate(_layoutInfo);
		}
	}

	/// <summary>
	/// Mid and High hide LOD_2 and LOD_3. Wonderful shows LOD_0 to LOD_2 and hides LOD_3. Any other
	/// level except Low shows LOD_2 and LOD_3. Every other combination leaves visibility as it is.
	/// </summary>
	public void OnQualityChange()
	{
		Transform loadNodeTrans = _layoutInfo.transform;

		TerrainXQualityLevel quality        = LightFaceEffect.GetQuality();
		if (TerrainXQualityLevel.Mid == quality || TerrainXQualityLevel.High ==  quality)
		{
			if (lod > ELod.LOD_1)
			{
				loadNodeTrans.gameObject.SetActive(false);
			}
		}
		else if (TerrainXQualityLevel.Wonderful == quality)
		{
			if (lod > ELod.LOD_2)
			{
				loadNodeTrans.gameObject.SetActive(false);
			}
			else
			{
				loadNodeTrans.gameObject.SetActive(true);
			}
		}
		else if (TerrainXQualityLevel.Low != quality)
		{
			if (lod > ELod.LOD_1)
			{
				loadNodeTrans.gameObject.SetActive(true);
			}
		}
	}


	/// <summary>
	/// Starts placing one prefab's instances. A list whose entries are all GPU-instanced is closed
	/// without loading. Otherwise the template comes from the cache, or from BundleLoader, which
	/// continues through OnAssetLoaded.
	/// </summary>
	void LoadPrefab(string prefabName, TransformInfoList infoList)
	{
		//counting invalidity
		if (_currentLoadedCount >= _layoutInfo.record.Count)
		{
			//一些丢失的信息，可能的原因是推的远景资源等， 强制结束
			OnLoadedCell();
		}

		string bundleName = prefabName;
		// On Windows, a missing bundle is counted as a finished list without going through
		// OnPrefabListLoadedCallBack, so in that case completion comes only from the check above
		// on a later call.
		if (TerrainBehaviour.isPlatformWindows && false == BundleLoader.HasBundlename(bundleName))
		{
			Debug.LogError ("丢失资源 ： " + bundleName);
			_currentLoadedCount ++;
			return;
		}

		// On the first visit, instancing-enabled entries are counted into Current up front, so
		// OnPrefabLoaded can skip them while Current still reaches the list size. If all of them
		// are instanced, the list closes here: with 3 entries, Current goes 1, 2, 3, then 4.
		if (GPUInstancing.supportsInstancing && _layoutInfo.record.TryGetValue(prefabName, out infoList) && !infoList.isChecked)
		{
			infoList.isChecked = true;
			int count = infoList.List.Count;
			for (int i = 0; i < count; i++)
			{
				if (infoList.List[i].enableInstancing)
				{
					infoList.Current++;
				}

				if (infoList.Current == count)
				{
					infoList.Current++;
					OnPrefabListLoadedCallBack();
					return;
				}
			}
		}

		// A cached template is instantiated straight away.
		GameObject cache = SceneChunkCache.GetInCache(bundleName);
		//in cache
		if (null != cache)
		{
			OnPrefabLoaded(prefabName, cache);
		}
		else
		{
			// A bundle already requested is left to its pending callback, except during a fast
			// load, which requests it again synchronously.
			if (SceneChunkCache.IsInLoadedList(bundleName) && !isFastLoad)
			{
				return;
			}

			//add bundle ref count
			SceneChunkCache.AddBundleRefCount(bundleName);

			//falsh trans is synchronize load
			if (isFastLoad)
			{
				// Both loaders report back through OnAssetLoaded with the name and the loaded
				// object.
				BundleLoader.LoadAssetSyn(bundleName, OnAssetLoaded);
			}
			else
			{
				BundleLoader.LoadAssetAsy(bundleName, OnAssetLoaded);
			}
		}
	}

	/// <summary>
	/// Walks LoadIndex through the list and instantiates the template for each entry that is not
	/// GPU-instanced, counting placements in Current. Unless fast loading, it stops when the shared
	/// load count exceeds its maximum, and a later call resumes from the same cursors. Any
	/// exception is logged with the prefab name and swallowed.
	/// </summary>
	void OnPrefabLoaded(string prefabName, UnityEngine.Object obj)
	{
		try
		{
			TransformInfoList infoList = null;
			if (_layoutInfo.record.TryGetValue(prefabName, out infoList))
			{
				//instance prefab into this LodNode
				int listCount = infoList.List.Count;
				while (infoList.Current < listCount)
				{
					//next frame
					//判断是否是闪现
					if (!isFastLoad)
					{
						// Break rather than return keeps LoadIndex and Current pointing at this
						// entry for the next attempt.
						if (BundleLoader.loadCount > BundleLoader.MaxLoadCount)
						{
							break;
						}
					}

					TransformInfo info      = null;
					//select first or next
					info                    = infoList.List[infoList.LoadIndex];
					// LoadIndex advances for every entry, but Current advances only for entries
					// instantiated here, because instanced entries were already counted in
					// LoadPrefab.
					infoList.LoadIndex ++;

					if (!GPUInstancing.supportsInstancing || !info.enableInstancing)
					{
						//instance an prefab
						BundleLoader.loadCount ++;
						//add used count
						infoList.Current    ++;

						//warning cost!!
						//instance a prefab
						GameObject obj_self = UnityEngine.Object.Instantiate(obj) as GameObject;
						// Takes the template's name, dropping the "(Clone)" suffix that
						// Instantiate adds.
						obj_self.name = obj.name;

						Transform selfT         = obj_self.transform;
						// The parent is set first, so scale, rotation and position are applied
						// relative to info.ParentTrans.
						selfT.parent            = info.ParentTrans;

						selfT.localScale        = info.selfScale;
						selfT.localRotation     = info.selfRotation;
						selfT.localPosition     = info.selfPos;

						// Only non-negative indices are applied to the root renderer; -1 is
						// Unity's value for no lightmap.
						if (info.selfLightmapIndex > -1)
						{
							Renderer render = selfT.GetComponent<Renderer>();
							if (null != render)
							{
								render.lightmapIndex = info.selfLightmapIndex;
								render.lightmapScaleOffset = info.selfLightmapScaleOffset;
							}
						}

						// The child lightmap arrays are indexed in parallel with
						// bakedchildNameList; children that are not found by name are skipped.
						int childCount  = info.bakedchildNameList.Count;
						for (int j = 0; j < childCount; j++)
						{
							Transform childTrans    = FindChild(selfT, info.bakedchildNameList[j]);
							if (null == childTrans)
							{
								continue;
							}

							Renderer render         = childTrans.GetComponent<Renderer>();
							if (null != render)
							{
								render.lightmapIndex        = info.childLightmapIndex[j];
								render.lightmapScaleOffset  = info.childLightmapScaleOffset[j];

								if (info.isImageObj)
								{
									// Set on the shared material, so the change reaches every
									// renderer that uses that material.
									render.sharedMaterial.SetFloat("_FlipFix", -1f);
								}
							}
						}

						// Each entry adds a DissolveArea either to the instance root or to the
						// named descendant found by FindChild.
						if (info.transparentInfo != null)
						{
							childCount = info.transparentInfo.Length;
							for (int j = 0; j < childCount; j++)
							{
								TransparentInfo transparentInfo = info.transparentInfo[j];

								if (transparentInfo.isSelf)
								{
									DissolveArea dissolveArea       = obj_self.AddComponent<DissolveArea>();
									dissolveArea.Alpha              = transparentInfo.alpha;
									dissolveArea.Shader             = transparentInfo.shader;
									dissolveArea.size               = transparentInfo.size;
									dissolveArea.offset             = transparentInfo.offset;
									dissolveArea.threshold          = transparentInfo.threshold;
									dissolveArea.isBillboard        = transparentInfo.IsBillboard;
								}
								else
								{
									DissolveArea dissolveArea       = FindChild(selfT, transparentInfo.name).gameObject.AddComponent<DissolveArea>();
									dissolveArea.Alpha              = transparentInfo.alpha;
									dissolveArea.Shader             = transparentInfo.shader;
									dissolveArea.size               = transparentInfo.size;
									dissolveArea.offset             = transparentInfo.offset;
									dissolveArea.threshold          = transparentInfo.threshold;
									dissolveArea.isBillboard        = transparentInfo.IsBillboard;
								}
							}
						}

						//不能合批的物件
						//如果自身的transform名字与要求的一致 加上CannotCBNode脚本
						if (info.selfCannotCombine)
						{
							obj_self.AddComponent<CannotCombineNode>();
						}

						//如果子节点与要求的与一致 在该子节点上加上CannotCBNode脚本
						for (int j = 0; j < info.cannotCombineChildList.Count; j++)
						{
							Transform childTrans            = FindChild(selfT, info.cannotCombineChildList[j]);

							childTrans.gameObject.AddComponent<CannotCombineNode>();
						}

						_loadedGos.Add(obj_self);

						//last one
						if (infoList.Current == listCount)
						{
							// Pushing Current to Count + 1 marks the list done and counts it
							// exactly once; for example, a 4-entry list reaches 4 here and becomes
							// 5.
							infoList.Current ++;
							OnPrefabListLoadedCallBack();
							return;
						}
					}
				}
			}
		}
		catch
		{
			// The list stays partly placed, and this call does not mark the node loaded.
			Debug.LogError ("资源初始化错误 ： " + prefabName);
		}
	}

	/// <summary>
	/// Registers the asset in SceneChunkCache and instantiates from the object the cache returns; a
	/// null asset is ignored, so the list does not advance from this callback.
	/// </summary>
	void OnAssetLoaded(string prefabName, UnityEngine.Object obj)
	{
		if (obj != null)
        {
            obj = SceneChunkCache.AddToCache(prefabName, obj as GameObject);

			//low model add _low in the end || remove _low
            string prefabNameRemoved = prefabName.Replace("_low", "");
			// Removing "_low" maps a low-model bundle name back to its record key, for example
			// "tree_low" to "tree"; any other "_low" in the name is removed too.
			OnPrefabLoaded(prefabNameRemoved, obj);
		}
	}

	/// <summary>
	/// Runs once per finished prefab list; with 3 record keys, the third call marks the node
	/// loaded.
	/// </summary>
	void OnPrefabListLoadedCallBack()
	{
		_currentLoadedCount++;
		
		if (_currentLoadedCount >= _layoutInfo.record.Count)
		{
			OnLoadedCell();
		}
	}


	/// <summary>
	/// The callbacks run before isFastLoad is cleared, so they still see it set.
	/// </summary>
	void OnLoadedCell()
	{
		_loadState = ELoadState.Loaded;
		
		if (null != LoadedCallBack)
		{
			LoadedCallBack(this);
		}

		if (null != TempLoadCallBack)
		{
			TempLoadCallBack();
		}
		
		isFastLoad = false;
	}

	/// <summary>
	/// Depth-first search from t using Transform.Find on each node's direct children; it returns
	/// the first match or null, and t's own name is never matched.
	/// </summary>
	Transform FindChild(Transform t, string childName)
	{

		Transform target = null;
		Transform current = null;
		var stack = new Stack<Transform>();
		stack.Push(t);
		while (stack.Count > 0)
		{
			current = stack.Pop();
			target = current.Find(childName);
			if(target)break;
			for (int i = 0; i < current.childCount; i++)
			{
				stack.Push(current.GetChild(i));
			}
		}
		return target;
	}
}
