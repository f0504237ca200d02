/*
 * Static facade over MURoot.ResMgr for Lua, with no state of its own. Each member reads
 * MURoot.ResMgr at call time and forwards to it, whereas LuaRoot.ResMgr captures the manager once
 * inside a cached wrapper. It covers most of the operations LuaProjectResource forwards, but not
 * EnsureDependencies, ReleasePersistentBundleAsset or GetBundleRealName. Its PreloadScene also
 * offers no completion callback.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PelvaVio
{
    public class LuaResMgr
    {

        /// <summary>
        /// The asset is delivered through callback. Priority defaults to Normal and cache to Auto,
        /// and both are passed on explicitly.
        /// </summary>
        public static void GetAsset(string name, Action<string, UnityEngine.Object> callback, LoadPriority priority = LoadPriority.Normal, ECacheType cache = ECacheType.Auto)
        {
            MURoot.ResMgr.GetAsset(name, callback, priority, cache);
        }

        public static void ResetBundleType(string name)
        {
            MURoot.ResMgr.ResetBundleType(name);
        }

        public static string GetBundleName(string assetname)
        {
            return MURoot.ResMgr.GetBundleName(assetname);
        }

        /// <summary>
        /// Scene loads default to LoadPriority.Scene; callBack may be omitted and stays null.
        /// </summary>
        public static void GetScene(string name, Action callBack = null, LoadPriority priority = LoadPriority.Scene)
        {
            MURoot.ResMgr.GetScene(name, callBack, priority);
        }

        public static void GetString(string name, Action<string, string> callback)
        {
            MURoot.ResMgr.GetString(name, callback);
        }

        public static void GetText(string name, Action<string, string> callback, bool fromStream = false)
        {
            MURoot.ResMgr.GetText(name, callback, fromStream);
        }

        /// <summary>
        /// The bytes arrive through callback with the resource name. fromStream defaults to false
        /// and is forwarded as given.
        /// </summary>
        public static void GetBytes(string name, Action<string, byte[]> callback, bool fromStream = false)
        {
            MURoot.ResMgr.GetBytes(name, callback, fromStream);
        }

        public static void PreloadBundle(string name, Action<string, AssetBundle> callback, LoadPriority priority = LoadPriority.Normal, bool dependencyResource = false)
        {
            MURoot.ResMgr.PreloadBundle(name, callback, priority, dependencyResource);
        }

        /// <summary>
        /// Always passes null as the completion action, so a caller cannot learn from this call
        /// when the preload finishes.
        /// </summary>
        public static void PreloadScene(string name)
        {
            MURoot.ResMgr.PreloadScene(name, null);
        }

        public static void ReleaseAsset(string name, UnityEngine.Object obj)
        {
            MURoot.ResMgr.ReleaseAsset(name, obj);
        }

        public static void LoadBundleMap(Action onLoadBundlemap)
        {
            MURoot.ResMgr.LoadBundleMap(onLoadBundlemap);
        }

        /// <summary>
        /// force defaults to true, so omitting it from Lua requests a forced removal.
        /// </summary>
        public static void RemoveAsset(string name, bool force = true)
        {
            MURoot.ResMgr.RemoveAsset(name, force);
        }
        public static void ReleaseAssetCallback(string name, Action<string, UnityEngine.Object> func)
        {
            MURoot.ResMgr.ReleaseAssetCallback(name, func);
        }

        /// <summary>
        /// These three properties are write-only. Assigning one forwards the value with no range
        /// check, and the value cannot be read back through this class.
        /// </summary>
        public static int MaxLoaderCount { set { MURoot.ResMgr.MaxLoaderCount = value; } }

        public static int LoadMaxTime { set { MURoot.ResMgr.LoadMaxTime = value; } }

        public static int ScenePoolCount { set { MURoot.ResMgr.ScenePoolCount = value; } }

        /// <summary>
        /// onEnd is optional and is forwarded as null when omitted.
        /// </summary>
        public static void InitProgress(Action<int, float> progressHandler, Action<string, float> assetHandler, Action onEnd = null)
        {
            MURoot.ResMgr.InitProgress(progressHandler, assetHandler, onEnd);
        }

        public static void SetProgress(string[] bundleNames, string[] assetNames,int type)
        {
            MURoot.ResMgr.SetProgress(bundleNames, assetNames, type);
        }

        public static void RemoveProgress()
        {
            MURoot.ResMgr.RemoveProgress();
        }

        public static void RegisterAsset(string name, UnityEngine.Object obj)
        {
            MURoot.ResMgr.RegisterAsset(name, obj);
        }

        public static void AddLanguageResource(string text)
        {
            MURoot.ResMgr.AddLanguageResource(text);
        }

        /// <summary>
        /// Returns whatever string the manager maps to key, unchanged.
        /// </summary>
        public static string GetStringByKey(string key)
        {
            return MURoot.ResMgr.GetStringByKey(key);
        }

        public static int GetCurrentCacheSize()
        {
            return MURoot.ResMgr.GetCurrentCacheSize();
        }

        public static int GetCacheCount()
        {
            return MURoot.ResMgr.GetCacheCount();
        }

        public static int GetPreferedCacheSize()
        {
            return MURoot.ResMgr.GetPreferedCacheSize();
        }

        public static void SetPreferedCacheSize(int size)
        {
            MURoot.ResMgr.SetPreferedCacheSize(size);
        }

        public static void SetLowAsyncLoadPriority(bool value)
        {
            MURoot.ResMgr.SetLowAsyncLoadPriority(value);
        }

        public static string DumpAssetBundleCacheInfo()
        {
            return MURoot.ResMgr.DumpAssetBundleCacheInfo();
        }

        public static void SetAssetBundlePersistent(string bundleName)
        {
            MURoot.ResMgr.SetAssetBundlePersistent(bundleName);
        }

        /// <summary>
        /// 对一些小的资源，可以选择读取它们之后，把bundle释放掉
        /// </summary>
        public static void SetReadAllAsset(string bundleName)
        {
            MURoot.ResMgr.SetReadAllAsset(bundleName);
        }

        /// <summary>
        /// ForceGCCache, ResetCacheProfiler and DumpCacheProfilerInfo take no arguments. The dump
        /// methods return the manager's text as is.
        /// </summary>
        public static void ForceGCCache()
        {
            MURoot.ResMgr.ForceGCCache();
        }

        public static void ResetCacheProfiler()
        {
            MURoot.ResMgr.ResetCacheProfiler();
        }

        public static string DumpCacheProfilerInfo()
        {
            return MURoot.ResMgr.DumpCacheProfilerInfo();
        }
    }
}
