/*
 * Keeps a static cache of prefab instances keyed by prefab name, each with a bundle reference
 * count and a scene reference count. Cached instances sit under a root that is created on demand
 * and kept inactive. AddBundleRefCount can create an entry before any object exists, and
 * AddToCache later fills it in or keeps the existing instance. Update checks one cached name per
 * call in round-robin order and gives back one bundle reference through BundleLoader while more
 * than one is held. Clear releases every remaining bundle reference and destroys the root.
 */
using System.Collections.Generic;
using UnityEngine;

internal static class SceneChunkCache
{
	private class ChunkCacheData
	{
		public GameObject gameObject;

		/// <summary>
		/// Each count here matches one asset reference; Clear calls BundleLoader.ReleaseAsset this
		/// many times for the entry.
		/// </summary>
		public int bundleRefCount;

		public int sceneRefCount;

		public float lastCheckTime;

		public ChunkCacheData(GameObject obj, int bundleRef, int sceneRef, float checkTime)
		{
			gameObject = obj;
			bundleRefCount = bundleRef;
			sceneRefCount = sceneRef;
			lastCheckTime = checkTime;
		}

		/// <summary>
		/// True only with no scene reference and more than RELEASE_TIME seconds since the last
		/// reference change; for example, a change at 10s makes it true after 40s.
		/// </summary>
		public bool Check()
		{
			if (sceneRefCount > 0)
			{
				return false;
			}
			if (Time.timeSinceLevelLoad - lastCheckTime > RELEASE_TIME)
			{
				return true;
			}
			return false;
		}
	}

	private const float RELEASE_TIME = 30f;

	/// <summary>
	/// Index into _cacheName for the round-robin check; it wraps to zero when it runs past the end.
	/// </summary>
	private static int _checkCursor;

	private static GameObject _cacheRoot;

	private static Dictionary<string, ChunkCacheData> _cacheDic = new Dictionary<string, ChunkCacheData>();

	/// <summary>
	/// Names that have an object, kept in insertion order so ReleseUnusedAsset can step through
	/// them by index.
	/// </summary>
	private static List<string> _cacheName = new List<string>();

	private static GameObject CacheRoot
	{
		get
		{
			if (_cacheRoot == null)
			{
				_cacheRoot = new GameObject("CacheRoot");
				// An inactive parent keeps every cached instance inactive in the hierarchy, so
				// they are neither rendered nor updated.
				_cacheRoot.SetActive(false);
			}
			return _cacheRoot;
		}
	}

	public static GameObject GetInCache(string prefabName)
	{
		ChunkCacheData value = null;
		if (_cacheDic.TryGetValue(prefabName, out value))
		{
			return value.gameObject;
		}
		return null;
	}

	public static void AddBundleRefCount(string name)
	{
		ChunkCacheData value = null;
		if (_cacheDic.TryGetValue(name, out value))
		{
			value.bundleRefCount++;
		}
		else
		{
			// A new entry counts one bundle reference and has no object yet; AddToCache supplies
			// it.
			_cacheDic.Add(name, new ChunkCacheData(null, 1, 0, Time.timeSinceLevelLoad));
		}
	}

	public static void MinusBundleRefCount(string name)
	{
		ChunkCacheData value = null;
		if (_cacheDic.TryGetValue(name, out value))
		{
			value.bundleRefCount--;
			BundleLoader.ReleaseAsset(name, null);
		}
	}

	public static bool IsInLoadedList(string name)
	{
		if (_cacheDic.ContainsKey(name))
		{
			if (_cacheDic[name].bundleRefCount > 0)
			{
				return true;
			}
			return false;
		}
		return false;
	}

	public static GameObject AddToCache(string prefabName, GameObject obj)
	{
		ChunkCacheData value = null;
		if (_cacheDic.TryGetValue(prefabName, out value))
		{
			// An existing instance wins: the new object is destroyed (assets allowed), and the
			// cached one is returned.
			if (value.gameObject != null)
			{
				Object.DestroyImmediate(obj, true);
				return value.gameObject;
			}
			obj.name = prefabName.Replace(".prefab", "");
			obj.transform.position = new Vector3(1000f, 1000f, 1000f);
			obj.transform.parent = CacheRoot.transform;
			value.gameObject = obj;
			if (!_cacheName.Contains(prefabName))
			{
				_cacheName.Add(prefabName);
			}
			return obj;
		}
		obj.name = prefabName.Replace(".prefab", "");
		obj.transform.position = new Vector3(1000f, 1000f, 1000f);
		obj.transform.parent = CacheRoot.transform;
		// An entry first created here also counts as one bundle reference.
		_cacheDic.Add(prefabName, new ChunkCacheData(obj, 1, 0, Time.timeSinceLevelLoad));
		if (!_cacheName.Contains(prefabName))
		{
			_cacheName.Add(prefabName);
		}
		return obj;
	}

	public static void AddSceneRef(string name)
	{
		ChunkCacheData value = null;
		if (_cacheDic.TryGetValue(name, out value))
		{
			value.sceneRefCount++;
			value.lastCheckTime = Time.timeSinceLevelLoad;
		}
	}

	public static void MinusSceneRef(string name)
	{
		ChunkCacheData value = null;
		if (_cacheDic.TryGetValue(name, out value))
		{
			value.sceneRefCount--;
			// Clamped at zero, so an unmatched MinusSceneRef cannot leave a negative count.
			value.sceneRefCount = ((value.sceneRefCount < 0) ? 0 : value.sceneRefCount);
			value.lastCheckTime = Time.timeSinceLevelLoad;
		}
	}

	public static void Clear()
	{
		foreach (KeyValuePair<string, ChunkCacheData> item in _cacheDic)
		{
			for (int j = 0; j < item.Value.bundleRefCount; j++)
			{
				BundleLoader.ReleaseAsset(item.Key, null);
			}
		}
		_cacheDic.Clear();
		_cacheName.Clear();
		// A Unity object converts to false once destroyed, so a root destroyed elsewhere is
		// skipped.
		if (_cacheRoot)
		{
			Object.DestroyImmediate(_cacheRoot, true);
			_cacheRoot = null;
		}
	}

	public static void Update()
	{
		ReleseUnusedAsset();
	}

	private static void ReleseUnusedAsset()
	{
		if (_cacheName.Count != 0)
		{
			if (_checkCursor >= _cacheName.Count)
			{
				_checkCursor = 0;
			}
			string prefabName = _cacheName[_checkCursor++];
			ChunkCacheData chunkCacheData = _cacheDic[prefabName];
			// The last reference is kept. A count of 3 drops to 2 and then to 1 on two visits,
			// then stays there.
			if (chunkCacheData.bundleRefCount > 1)
			{
				chunkCacheData.bundleRefCount--;
				BundleLoader.ReleaseAsset(prefabName, null);
			}
		}
	}
}
