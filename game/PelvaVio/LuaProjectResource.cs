/*
 * Wraps an IProjectResource in a type of its own so the resource manager can be handed to Lua.
 * Each member forwards its arguments unchanged to the wrapped instance and returns that instance's
 * result, without adding checks or state. Instances are built through Create, which returns null
 * instead of a wrapper when given null, so callers must check the result. LoadMaxTime,
 * MaxLoaderCount and ScenePoolCount are write-only here, so their values cannot be read back
 * through this class.
 */
using MUEngine;
using System;
using UnityEngine;
using LuaInterface;

namespace PelvaVio
{
    public class LuaProjectResource : IProjectResource
    {
        /// <summary>
        /// Set once by Create and dereferenced by every member without a null check.
        /// </summary>
        private IProjectResource innerProjRes;

        /// <summary>
        /// Returns null rather than throwing when projRes is null. LuaRoot.ResMgr caches only a
        /// non-null result, because its getter calls Create again while its field is still null.
        /// </summary>
        public static LuaProjectResource Create(IProjectResource projRes)
        {
            if (projRes == null)
            {
                return null;
            }
            return new LuaProjectResource()
            {
                innerProjRes = projRes,
            };
        }

        /// <summary>
        /// Write-only; the value goes straight to the inner LoadMaxTime with no range check here.
        /// </summary>
        public int LoadMaxTime
        {
            set
            {
                this.innerProjRes.LoadMaxTime = value;
            }
        }

        public int MaxLoaderCount
        {
            set
            {
                this.innerProjRes.MaxLoaderCount = value;
            }
        }

        public int ScenePoolCount
        {
            set
            {
                this.innerProjRes.ScenePoolCount = value;
            }
        }

        public void AddLanguageResource(string text)
        {
            this.innerProjRes.AddLanguageResource(text);
        }

        public string DumpAssetBundleCacheInfo()
        {
            return this.innerProjRes.DumpAssetBundleCacheInfo();
        }

        public string DumpCacheProfilerInfo()
        {
            return this.innerProjRes.DumpCacheProfilerInfo();
        }

        public void EnsureDependencies(string name)
        {
            this.innerProjRes.EnsureDependencies(name);
        }

        public void ForceGCCache()
        {
            this.innerProjRes.ForceGCCache();
        }

        /// <summary>
        /// The asset is delivered through callback with its name, not returned. Priority defaults
        /// to Normal and cache to Auto, and both are passed explicitly, so Lua callers may omit
        /// them.
        /// </summary>
        public void GetAsset(string name, Action<string, UnityEngine.Object> callback, LoadPriority priority = LoadPriority.Normal, ECacheType cache = ECacheType.Auto)
        {
            this.innerProjRes.GetAsset(name, callback, priority, cache);
        }

        public string GetBundleName(string assetname)
        {
            return this.innerProjRes.GetBundleName(assetname);
        }

        public void GetBytes(string name, Action<string, byte[]> callback, bool fromStream = false)
        {
            this.innerProjRes.GetBytes(name, callback, fromStream);
        }

        public int GetCacheCount()
        {
            return this.innerProjRes.GetCacheCount();
        }

        public void ResetBundleType(string name)
        {
            this.innerProjRes.ResetBundleType(name);
        }

        public int GetCurrentCacheSize()
        {
            return this.innerProjRes.GetCurrentCacheSize();
        }

        public int GetPreferedCacheSize()
        {
            return this.innerProjRes.GetPreferedCacheSize();
        }

        /// <summary>
        /// Scene loads default to LoadPriority.Scene, not Normal as the asset and bundle loads do.
        /// callBack may be left null.
        /// </summary>
        public void GetScene(string name, Action callBack = null, LoadPriority priority = LoadPriority.Scene)
        {
            this.innerProjRes.GetScene(name, callBack, priority);
        }

        public void GetString(string name, Action<string, string> callback)
        {
            this.innerProjRes.GetString(name, callback);
        }

        public string GetStringByKey(string key)
        {
            return this.innerProjRes.GetStringByKey(key);
        }

        public void GetText(string name, Action<string, string> callback, bool fromStream = false)
        {
            this.innerProjRes.GetText(name, callback, fromStream);
        }

        public void LoadBundleMap(Action onLoadBundlemap)
        {
            this.innerProjRes.LoadBundleMap(onLoadBundlemap);
        }

        /// <summary>
        /// The loaded bundle arrives through callback. dependencyResource defaults to false and is
        /// passed through as given.
        /// </summary>
        public void PreloadBundle(string name, Action<string, AssetBundle> callback, LoadPriority priority = LoadPriority.Normal, bool dependencyResource = false)
        {
            this.innerProjRes.PreloadBundle(name, callback,priority, dependencyResource);
        }

        /// <summary>
        /// act defaults to null and is forwarded as is. LuaResMgr.PreloadScene, by contrast, always
        /// passes null.
        /// </summary>
        public void PreloadScene(string name, Action act = null)
        {
            this.innerProjRes.PreloadScene(name,act);
        }

        public void RegisterAsset(string name, UnityEngine.Object obj)
        {
            this.innerProjRes.RegisterAsset(name, obj);
        }

        public void ReleasePersistentBundleAsset(string name)
        {
            this.innerProjRes.ReleasePersistentBundleAsset(name);
        }

        public void ReleaseAsset(string name, UnityEngine.Object obj)
        {
            this.innerProjRes.ReleaseAsset(name, obj);
        }

        public void ReleaseAssetCallback(string name, Action<string, UnityEngine.Object> func)
        {
            this.innerProjRes.ReleaseAssetCallback(name, func);
        }

        public void RemoveAsset(string name, bool force = true)
        {
            this.innerProjRes.RemoveAsset(name, force);
        }

        public void ResetCacheProfiler()
        {
            this.innerProjRes.ResetCacheProfiler();
        }

        public void SetAssetBundlePersistent(string bundleName)
        {
            this.innerProjRes.SetAssetBundlePersistent(bundleName);
        }

        public void SetLowAsyncLoadPriority(bool value)
        {
            this.innerProjRes.SetLowAsyncLoadPriority(value);
        }

        public void SetPreferedCacheSize(int size)
        {
            this.innerProjRes.SetPreferedCacheSize(size);
        }

        /// <summary>
        /// Both name arrays and type are forwarded unchanged; neither array is checked for null
        /// here.
        /// </summary>
        public void SetProgress(string[] bundleNames, string[] assetNames,int type)
        {
            this.innerProjRes.SetProgress(bundleNames, assetNames, type);
        }
        /// <summary>
        /// Takes a per-type handler with a float value, a per-asset handler with a float value, and
        /// an optional onEnd that stays null when omitted.
        /// </summary>
        public void InitProgress(Action<int, float> progressHandler, Action<string, float> assetHandler, Action onEnd = null)
        {
            this.innerProjRes.InitProgress(progressHandler, assetHandler, onEnd);
        }

        public void RemoveProgress()
        {
            this.innerProjRes.RemoveProgress();
        }

        public void SetReadAllAsset(string bundleName)
        {
            this.innerProjRes.SetReadAllAsset(bundleName);
        }

        /// <summary>
        /// Forwards to GetBundleRealName, a separate member from GetBundleName; both take an asset
        /// name and return a string.
        /// </summary>
        public string GetBundleRealName(string assetname)
        {
            return this.innerProjRes.GetBundleRealName(assetname);
        }
    }
}
