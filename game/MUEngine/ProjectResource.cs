/*
 * Resolves asset, text and bundle names to files in the data folder and a patch folder, and serves
 * them through one queue. Each frame the queue runs the highest priority request first and stops
 * once its count or time budget for that frame runs out. Loaded assets sit in a name-keyed cache
 * with holder counts and a cache type. The cache type decides whether releasing, size trimming or
 * a forced collect may drop an asset. Prefabs handed to callers are instantiated and tracked so
 * ReleaseAsset can destroy the copy, and every finished request feeds the optional progress report
 * set up by InitProgress and SetProgress.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;
using Debug = UnityEngine.Debug;

namespace MUEngine
{
    /// <summary>
    /// The resource manager (MURoot.ResMgr).
    /// </summary>
    public interface IProjectResource
    {
        /// <summary>
        /// In milliseconds, checked after each served load.
        /// </summary>
        int LoadMaxTime { set; }
        /// <summary>
        /// How many queued loads may run in one frame.
        /// </summary>
        int MaxLoaderCount { set; }
        int ScenePoolCount { set; }
        void AddLanguageResource(string text);
        string DumpAssetBundleCacheInfo();
        string DumpCacheProfilerInfo();
        void EnsureDependencies(string name);
        void ForceGCCache();
        /// <summary>
        /// The callback runs on a later frame, from the queue, never during this call.
        /// </summary>
        void GetAsset(string name, Action<string, Object> callback, LoadPriority priority = LoadPriority.Normal, ECacheType cache = ECacheType.Auto);
        string GetBundleName(string assetname);
        string GetBundleRealName(string assetname);
        void GetBytes(string name, Action<string, byte[]> callback, bool fromStream = false);
        int GetCacheCount();
        void ResetBundleType(string name);
        int GetCurrentCacheSize();
        int GetPreferedCacheSize();
        void GetScene(string name, Action callBack = null, LoadPriority priority = LoadPriority.Scene);
        void GetString(string name, Action<string, string> callback);
        string GetStringByKey(string key);
        void GetText(string name, Action<string, string> callback, bool fromStream = false);
        void LoadBundleMap(Action onLoadBundlemap);
        void PreloadBundle(string name, Action<string, AssetBundle> callback, LoadPriority priority = LoadPriority.Normal, bool dependencyResource = false);
        void PreloadScene(string name, Action act = null);
        void RegisterAsset(string name, Object obj);
        void ReleasePersistentBundleAsset(string name);
        void ReleaseAsset(string name, Object obj);
        void ReleaseAssetCallback(string name, Action<string, Object> func);
        void RemoveAsset(string name, bool force = true);
        void ResetCacheProfiler();
        void SetAssetBundlePersistent(string bundleName);
        void SetLowAsyncLoadPriority(bool value = true);
        void SetPreferedCacheSize(int size);
        void SetProgress(string[] bundleNames, string[] assetNames, int type = 0);
        void InitProgress(Action<int, float> progressHandler, Action<string, float> assetHandler, Action onEnd = null);
        void RemoveProgress();
        void SetReadAllAsset(string bundleName);
    }

    /// <summary>
    /// Serves the game's files from the data folder (Application.contentPath), and first from the
    /// patch folder that StartDownloadRes fills. An asset is named by its file name (with or
    /// without extension) or its path in the folder; a bundle is a folder named like it. Loads are
    /// queued and served on later frames, highest priority first, at most MaxLoaderCount per frame
    /// and for at most LoadMaxTime milliseconds; the callbacks come then. A prefab is handed out as
    /// a new instance (unless CoreDelegate.PrefabUnInstantiateRule keeps it as it is), and
    /// ReleaseAsset destroys that instance again.
    /// </summary>
    public class ProjectResource : IProjectResource
    {
        /// <summary>
        /// One queued load; order is a running counter, so requests of equal priority run in the
        /// order they were queued.
        /// </summary>
        class Request
        {
            public string name;
            public LoadPriority priority;
            public long order;
            public Action run;
        }

        /// <summary>
        /// refs counts callers still holding the asset; size is the file length in bytes (0 for
        /// registered objects); lastUse is Time.realtimeSinceStartup at the latest acquire and
        /// orders the size trim.
        /// </summary>
        class CacheEntry
        {
            public Object asset;
            public int refs;
            public long size;
            public ECacheType cache;
            public float lastUse;
        }

        /// <summary>
        /// Files placed here hide same-named files of the data folder in path and file-name
        /// lookups; see Index.
        /// </summary>
        internal static string PatchPath { get { return Path.Combine(Application.persistentDataPath, "patch"); } }

        /// <summary>
        /// Case-insensitive map to a full path, keyed by a relative path with forward slashes, a
        /// file name, a file name without extension, or "dir:" plus a folder name.
        /// </summary>
        readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, CacheEntry> cache = new Dictionary<string, CacheEntry>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Maps each prefab instance this class created to its asset name, so ReleaseAsset destroys
        /// only those instances.
        /// </summary>
        readonly Dictionary<Object, string> instances = new Dictionary<Object, string>();
        readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> persistentBundles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> readAllBundles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Per asset name, called at the start of ReleaseAsset.
        /// </summary>
        readonly Dictionary<string, Action<string, Object>> releaseCallbacks = new Dictionary<string, Action<string, Object>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Uses the default, case-sensitive comparer, unlike the other tables.
        /// </summary>
        readonly Dictionary<string, string> language = new Dictionary<string, string>();
        readonly List<Request> queue = new List<Request>();
        /// <summary>
        /// How often each asset or bundle was loaded from disk, for DumpCacheProfilerInfo.
        /// </summary>
        readonly Dictionary<string, int> loadCounts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Scene cache keys, oldest first.
        /// </summary>
        readonly Queue<string> scenePool = new Queue<string>();
        long nextOrder;
        /// <summary>
        /// False until the first lookup builds the index; LoadBundleMap rebuilds it.
        /// </summary>
        bool indexed;

        int maxLoaderCount = 8;
        int loadMaxTime = 30;
        int scenePoolCount = 1;
        /// <summary>
        /// 64 MiB, that is 67,108,864 bytes, compared with the sum of CacheEntry sizes.
        /// </summary>
        int preferedCacheSize = 64 * 1024 * 1024;
        bool lowAsyncPriority;

        Action<int, float> progressHandler;
        Action<string, float> assetHandler;
        Action progressEnd;
        Dictionary<string, long> progressItems;
        long progressTotal, progressDone;
        int progressType;

        /// <summary>
        /// No lower bound: at zero or below, the queue stops after the first load of each frame
        /// unless that load is of realtime priority.
        /// </summary>
        public int LoadMaxTime { set { loadMaxTime = value; } }
        /// <summary>
        /// Clamped to at least one so the queue always moves.
        /// </summary>
        public int MaxLoaderCount { set { maxLoaderCount = System.Math.Max(1, value); } }
        /// <summary>
        /// Values below zero become zero and the pool is trimmed at once, though TrimScenePool
        /// still keeps one scene.
        /// </summary>
        public int ScenePoolCount { set { scenePoolCount = System.Math.Max(0, value); TrimScenePool(); } }

        #region files

        /// <summary>
        /// Indexes the data folder and then the patch folder, so a patched file hides the shipped one.
        /// </summary>
        void Index()
        {
            files.Clear();
            // The patch folder is scanned second, so its entries overwrite those of the data
            // folder for the same key.
            foreach (string root in new[] { Application.contentPath, PatchPath })
            {
                if (!Directory.Exists(root))
                    continue;
                foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                {
                    // Example: "<root>/ui/a.prefab" gives the keys "ui/a.prefab", "a.prefab" and,
                    // for the bare name, "a".
                    string rel = Path.GetRelativePath(root, f).Replace('\\', '/');
                    files[rel] = f;
                    // For two files with one name in different folders, the one scanned later
                    // wins.
                    files[Path.GetFileName(f)] = f;
                    string bare = Path.GetFileNameWithoutExtension(f);
                    // A bare name keeps the first file found unless the new file sits in the same
                    // directory: shipped and patched "ui/a.prefab" leave "a" on the shipped file
                    // while "a.prefab" and "ui/a.prefab" go to the patched one, and "a.png" beside
                    // "a.txt" is taken by whichever is scanned later.
                    if (!files.ContainsKey(bare) || Path.GetDirectoryName(files[bare]) == Path.GetDirectoryName(f))
                        files[bare] = f;
                }
                // Only the last folder name is stored, so folders with the same name anywhere
                // resolve to the one scanned last.
                foreach (string d in Directory.GetDirectories(root, "*", SearchOption.AllDirectories))
                    files["dir:" + Path.GetFileName(d)] = d;
            }
            indexed = true;
        }

        internal string FindFile(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (!indexed)
                Index();
            string path;
            // Backslashes become slashes so Windows-style paths match the relative-path keys.
            return files.TryGetValue(name.Replace('\\', '/'), out path) ? path : null;
        }

        string FindBundleFolder(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (!indexed)
                Index();
            string path;
            // The second lookup lets a name such as "ui.ab" find a folder named "ui".
            if (files.TryGetValue("dir:" + name, out path) || files.TryGetValue("dir:" + Path.GetFileNameWithoutExtension(name), out path))
                return path;
            return null;
        }

        static Type TypeOf(string file)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            // Only prefabs are asked for as GameObject, which is how GetAsset tells prefabs apart
            // and instantiates them.
            if (ext == ".prefab")
                return typeof(GameObject);
            return typeof(Object);
        }

        Object LoadFile(string name)
        {
            string file = FindFile(name);
            if (file == null)
                return null;
            Object o = Resources.LoadFile(Path.GetDirectoryName(file), Path.GetFileName(file), TypeOf(file));
            // The loaded object takes the bare file name, which GetAsset copies onto each
            // instance.
            if (o != null)
                o.name = Path.GetFileNameWithoutExtension(file);
            return o;
        }

        #endregion

        #region queue

        void Enqueue(string name, LoadPriority priority, Action run)
        {
            // Nothing runs here; Update executes run on a later frame.
            queue.Add(new Request { name = name, priority = priority, order = nextOrder++, run = run });
        }

        /// <summary>
        /// Serves queued loads (called once a frame by the engine).
        /// </summary>
        internal void Update()
        {
            if (queue.Count == 0)
                return;
            var watch = Stopwatch.StartNew();
            // With the low async flag, half the per-frame count but at least one: 8 gives 4, 1
            // gives 1.
            int budget = lowAsyncPriority ? System.Math.Max(1, maxLoaderCount / 2) : maxLoaderCount;
            for (int n = 0; n < budget && queue.Count > 0; n++)
            {
                // A linear scan picks the highest priority and, among equals, the smallest order,
                // so the list itself is kept unsorted.
                Request best = queue[0];
                foreach (Request r in queue)
                    if (r.priority > best.priority || (r.priority == best.priority && r.order < best.order))
                        best = r;
                queue.Remove(best);
                // An exception from one load is logged, the request is not retried, and the
                // frame's remaining budget goes to other requests.
                try { best.run(); }
                catch (Exception e) { Debug.LogException(e); }
                // The time check follows the load, so at least one request runs each frame; a
                // request at or above LP_Realtime never ends the frame early, which relies on the
                // enum's declared order.
                if (watch.ElapsedMilliseconds >= loadMaxTime && best.priority < LoadPriority.LP_Realtime)
                    break;
            }
        }

        void Count(string name)
        {
            int n;
            loadCounts.TryGetValue(name, out n);
            loadCounts[name] = n + 1;
        }

        #endregion

        #region assets

        public void GetAsset(string name, Action<string, Object> callback, LoadPriority priority = LoadPriority.Normal, ECacheType cacheType = ECacheType.Auto)
        {
            // Logs only when the test name filter is set and the name contains it.
            if (!string.IsNullOrEmpty(MURoot.TEMP_TEST_PRINT_RESNAME) && name != null && name.Contains(MURoot.TEMP_TEST_PRINT_RESNAME))
                Debug.Log("GetAsset " + name);
            Enqueue(name, priority, () =>
            {
                // A reference is held only when a callback will receive the asset; a bare preload
                // holds nothing.
                Object asset = Acquire(name, cacheType, callback != null);
                Object handed = asset;
                // Prefabs are copied for the caller unless PrefabUnInstantiateRule returns true,
                // in which case the cached object itself is handed out.
                if (asset is GameObject && callback != null && (CoreDelegate.PrefabUnInstantiateRule == null || !CoreDelegate.PrefabUnInstantiateRule((GameObject)asset)))
                {
                    handed = Object.Instantiate(asset);
                    handed.name = asset.name;
                    // Remembered so ReleaseAsset with this instance destroys it while the cached
                    // prefab stays.
                    instances[handed] = name;
                }
                Report(name);
                // A missing asset only logs a warning and the callback still runs with null; a
                // preload of a None or MUNone asset is dropped right after loading.
                if (asset == null)
                    Debug.LogWarning("asset not found: " + name);
                else if (callback == null && (cacheType == ECacheType.None || cacheType == ECacheType.MUNone))
                    Drop(name);
                // The callback gets the new instance, or the cached object for other assets and
                // kept prefabs.
                if (callback != null)
                    callback(name, handed);
            });
        }

        /// <summary>
        /// The cached asset, loaded on the first call; a held asset counts one reference.
        /// </summary>
        Object Acquire(string name, ECacheType cacheType, bool hold)
        {
            CacheEntry e;
            // A cached entry whose object Unity has destroyed compares equal to null and is loaded
            // again.
            if (!cache.TryGetValue(name, out e) || e.asset == null)
            {
                Object asset = LoadFile(name);
                if (asset == null)
                    return null;
                string file = FindFile(name);
                // The size is the file length on disk, not memory use.
                e = new CacheEntry { asset = asset, cache = cacheType, size = file != null ? new FileInfo(file).Length : 0 };
                cache[name] = e;
                Count(name);
            }
            else if (cacheType > e.cache)
            {
                // The cache type only moves to a later value in the enum's order, never back.
                e.cache = cacheType;
            }
            if (hold)
                e.refs++;
            e.lastUse = Time.realtimeSinceStartup;
            // Trimming runs after lastUse is set, so this entry sorts last among the candidates.
            TrimCache();
            return e.asset;
        }

        public void ReleaseAsset(string name, Object obj)
        {
            if (string.IsNullOrEmpty(name))
                return;
            Action<string, Object> onRelease;
            // The release callback runs first, while a handed instance still exists.
            if (releaseCallbacks.TryGetValue(name, out onRelease))
                onRelease(name, obj);
            // Only instances this class made are destroyed; passing the cached asset itself just
            // lowers the count.
            if (obj != null && instances.Remove(obj))
                Object.Destroy(obj);
            CacheEntry e;
            if (!cache.TryGetValue(name, out e))
                return;
            // The count never goes below zero; extra releases leave it at zero.
            if (e.refs > 0)
                e.refs--;
            // Other cache types stay cached at zero references until TrimCache, ForceGCCache or
            // RemoveAsset drops them.
            if (e.refs == 0 && (e.cache == ECacheType.None || e.cache == ECacheType.MUNone))
                Drop(name);
        }

        public void ReleaseAssetCallback(string name, Action<string, Object> func)
        {
            // A null func removes the callback for that name.
            if (func == null)
                releaseCallbacks.Remove(name);
            else
                releaseCallbacks[name] = func;
        }

        public void RegisterAsset(string name, Object obj)
        {
            if (string.IsNullOrEmpty(name) || obj == null)
                return;
            // Replaces any entry for the name without unloading it; KeepGlobal with zero size
            // keeps it out of trimming and forced collects, so only RemoveAsset drops it.
            cache[name] = new CacheEntry { asset = obj, cache = ECacheType.KeepGlobal, lastUse = Time.realtimeSinceStartup };
        }

        public void RemoveAsset(string name, bool force = true)
        {
            CacheEntry e;
            // Without force, an asset still held stays.
            if (cache.TryGetValue(name, out e) && (force || e.refs == 0))
                Drop(name);
        }

        void Drop(string name)
        {
            CacheEntry e;
            if (!cache.TryGetValue(name, out e))
                return;
            cache.Remove(name);
            // The entry leaves the table before its asset is unloaded; handed-out instances are
            // not touched.
            if (e.asset != null)
                Resources.UnloadAsset(e.asset);
        }

        static bool Keeps(ECacheType c)
        {
            // These types survive TrimCache and ForceGCCache; only RemoveAsset removes them.
            return c == ECacheType.ManualRelease || c == ECacheType.LongTime || c == ECacheType.KeepGlobal;
        }

        /// <summary>
        /// While the cache is over its preferred size, drops the least recently used assets no one
        /// holds.
        /// </summary>
        void TrimCache()
        {
            // Example: preferred 64 MiB, total 70 MiB, with an unheld 20 MiB asset used earlier
            // and an unheld 10 MiB one used later; the 20 MiB one is dropped, the sum falls to 50
            // MiB and the loop stops before the 10 MiB one.
            long size = cache.Values.Sum(x => x.size);
            if (size <= preferedCacheSize)
                return;
            // The candidates are copied with ToList because Drop changes the dictionary during the
            // loop.
            foreach (var kv in cache.Where(x => x.Value.refs == 0 && !Keeps(x.Value.cache)).OrderBy(x => x.Value.lastUse).ToList())
            {
                if (size <= preferedCacheSize)
                    break;
                size -= kv.Value.size;
                Drop(kv.Key);
            }
        }

        public void ForceGCCache()
        {
            // Unlike TrimCache, drops every unheld, unkept asset whatever the total size.
            foreach (string name in cache.Where(x => x.Value.refs == 0 && !Keeps(x.Value.cache)).Select(x => x.Key).ToList())
                Drop(name);
            // Bundles are unloaded with Unload(false), so objects already taken from them stay
            // alive; persistent bundles remain open.
            foreach (string b in bundles.Keys.Where(b => !persistentBundles.Contains(b)).ToList())
            {
                if (bundles[b] != null)
                    bundles[b].Unload(false);
                bundles.Remove(b);
            }
        }

        public int GetCacheCount() { return cache.Count; }
        /// <summary>
        /// Sums the bytes as long and narrows the total to int.
        /// </summary>
        public int GetCurrentCacheSize() { return (int)cache.Values.Sum(x => x.size); }
        public int GetPreferedCacheSize() { return preferedCacheSize; }
        /// <summary>
        /// A smaller size trims the cache at once.
        /// </summary>
        public void SetPreferedCacheSize(int size) { preferedCacheSize = size; TrimCache(); }
        public void SetLowAsyncLoadPriority(bool value = true) { lowAsyncPriority = value; }

        public string DumpCacheProfilerInfo()
        {
            var sb = new StringBuilder();
            // One "name count" line per entry, most loaded first.
            foreach (var kv in loadCounts.OrderByDescending(x => x.Value))
                sb.Append(kv.Key).Append(' ').Append(kv.Value).Append('\n');
            return sb.ToString();
        }

        public void ResetCacheProfiler() { loadCounts.Clear(); }

        #endregion

        #region text

        void ReadFile(string name, Action<byte[]> done)
        {
            // File reads share the asset queue at Normal priority, so they follow its per-frame
            // budget.
            Enqueue(name, LoadPriority.Normal, () =>
            {
                string file = FindFile(name);
                byte[] data = file != null ? File.ReadAllBytes(file) : null;
                // A missing file gives null to done after a warning.
                if (data == null)
                    Debug.LogWarning("file not found: " + name);
                Report(name);
                done(data);
            });
        }

        public void GetString(string name, Action<string, string> callback)
        {
            // Bytes are decoded as UTF-8; a missing file passes null as the text.
            ReadFile(name, d => { if (callback != null) callback(name, d != null ? Encoding.UTF8.GetString(d) : null); });
        }

        public void GetText(string name, Action<string, string> callback, bool fromStream = false)
        {
            // Behaves exactly as GetString.
            GetString(name, callback);
        }

        public void GetBytes(string name, Action<string, byte[]> callback, bool fromStream = false)
        {
            ReadFile(name, d => { if (callback != null) callback(name, d); });
        }

        /// <summary>
        /// Adds "key=value" lines to the language table that GetStringByKey reads; "\n" in a value
        /// is a line break.
        /// </summary>
        public void AddLanguageResource(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            foreach (string raw in text.Split('\n'))
            {
                // Drops the carriage return of "\r\n" line ends.
                string line = raw.TrimEnd('\r');
                int eq = line.IndexOf('=');
                // Skips lines with no '=', lines starting with '=' (an empty key) and lines
                // starting with '#'.
                if (eq <= 0 || line.StartsWith("#"))
                    continue;
                // Only the key is trimmed, and a later line with the same key overwrites; "title =
                // Hi\nThere" with a literal backslash-n gives key "title" and value " Hi", a line
                // break, "There", with the leading space kept.
                language[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
            }
        }

        public string GetStringByKey(string key)
        {
            string value;
            // Null for a null or unknown key.
            return key != null && language.TryGetValue(key, out value) ? value : null;
        }

        #endregion

        #region bundles

        AssetBundle OpenBundle(string name)
        {
            AssetBundle ab;
            // A bundle Unity has unloaded compares equal to null and is opened again.
            if (bundles.TryGetValue(name, out ab) && ab != null)
                return ab;
            string folder = FindBundleFolder(name);
            // The folder found by FindBundleFolder is the path passed to AssetBundle.LoadFromFile.
            ab = folder != null ? AssetBundle.LoadFromFile(folder) : null;
            if (ab != null)
            {
                // Stored under the name asked for, so two spellings of one bundle open it twice.
                bundles[name] = ab;
                Count(name);
            }
            return ab;
        }

        public void PreloadBundle(string name, Action<string, AssetBundle> callback, LoadPriority priority = LoadPriority.Normal, bool dependencyResource = false)
        {
            Enqueue(name, priority, () =>
            {
                AssetBundle ab = OpenBundle(name);
                // A missing bundle logs a warning and the callback still runs with null; a bundle
                // marked by SetReadAllAsset is read into the cache at once.
                if (ab == null)
                    Debug.LogWarning("bundle not found: " + name);
                else if (readAllBundles.Contains(name))
                    ReadAll(name);
                Report(name);
                if (callback != null)
                    callback(name, ab);
            });
        }

        /// <summary>
        /// Puts every asset of the bundle into the cache and lets the bundle go.
        /// </summary>
        void ReadAll(string name)
        {
            string folder = FindBundleFolder(name);
            if (folder == null)
                return;
            // Each file is cached by file name as LongTime and unheld, so trimming and forced
            // collects keep it; the name goes through the index, so a same-named file scanned
            // later elsewhere is the one loaded.
            foreach (string f in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                Acquire(Path.GetFileName(f), ECacheType.LongTime, false);
            // Unless persistent, the bundle leaves the table without Unload being called.
            if (!persistentBundles.Contains(name))
                bundles.Remove(name);
        }

        public void SetReadAllAsset(string bundleName) { readAllBundles.Add(bundleName); }
        public void SetAssetBundlePersistent(string bundleName) { persistentBundles.Add(bundleName); }
        public void ResetBundleType(string name) { persistentBundles.Remove(name); readAllBundles.Remove(name); }

        /// <summary>
        /// Clears the persistent mark and unloads the bundle with Unload(false), keeping objects
        /// already taken from it.
        /// </summary>
        public void ReleasePersistentBundleAsset(string name)
        {
            persistentBundles.Remove(name);
            AssetBundle ab;
            if (bundles.TryGetValue(name, out ab))
            {
                if (ab != null)
                    ab.Unload(false);
                bundles.Remove(name);
            }
        }

        /// <summary>
        /// The bundle (a folder ending in ".bundle") that holds the asset; empty when it is a loose file.
        /// </summary>
        public string GetBundleName(string assetname)
        {
            string file = FindFile(assetname);
            // Walks up from the file's folder; "<data>/ui.bundle/icons/a.png" gives "ui.bundle",
            // extension included.
            for (string d = file != null ? Path.GetDirectoryName(file) : null; !string.IsNullOrEmpty(d); d = Path.GetDirectoryName(d))
            {
                if (d.EndsWith(".bundle", StringComparison.OrdinalIgnoreCase))
                    return Path.GetFileName(d);
                // Stops at the data or patch root, so folders above them are never taken as
                // bundles.
                if (d == Application.contentPath || d == PatchPath)
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// The file that serves the asset (patch folder or data folder); empty when there is none.
        /// </summary>
        public string GetBundleRealName(string assetname)
        {
            return FindFile(assetname) ?? string.Empty;
        }

        public void EnsureDependencies(string name)
        {
            string bundle = GetBundleName(name);
            // Opens the bundle at once, not through the queue.
            if (bundle.Length > 0)
                OpenBundle(bundle);
        }

        public void LoadBundleMap(Action onLoadBundlemap)
        {
            // Runs at VeryHigh priority; rebuilding the index makes files added to the patch
            // folder visible before the callback.
            Enqueue("bundlemap", LoadPriority.VeryHigh, () =>
            {
                Index();
                if (onLoadBundlemap != null)
                    onLoadBundlemap();
            });
        }

        public string DumpAssetBundleCacheInfo()
        {
            var sb = new StringBuilder();
            foreach (var kv in bundles)
                sb.Append(kv.Key).Append(persistentBundles.Contains(kv.Key) ? " persistent" : "").Append('\n');
            return sb.ToString();
        }

        #endregion

        #region scenes

        /// <summary>
        /// Loads the scene description (name.scene or name.prefab) into the cache, keeping at most
        /// ScenePoolCount scenes; the callback comes once it is there.
        /// </summary>
        public void GetScene(string name, Action callBack = null, LoadPriority priority = LoadPriority.Scene)
        {
            Enqueue(name, priority, () =>
            {
                // Tries name.scene, then name.prefab, then the bare name as the cache key.
                string key = FindFile(name + ".scene") != null ? name + ".scene" : FindFile(name + ".prefab") != null ? name + ".prefab" : name;
                // The scene is cached without a holder, so TrimScenePool can drop it.
                Acquire(key, ECacheType.Normal, false);
                if (!scenePool.Contains(key))
                    scenePool.Enqueue(key);
                TrimScenePool();
                // Progress is reported under the name asked for, not the cache key.
                Report(name);
                if (callBack != null)
                    callBack();
            });
        }

        public void PreloadScene(string name, Action act = null)
        {
            // GetScene at Low priority.
            GetScene(name, act, LoadPriority.Low);
        }

        void TrimScenePool()
        {
            // Keeps at least one scene even at a pool count of zero; with count 1, loading A then
            // B removes A from the pool, and A is dropped only if no one holds it.
            while (scenePool.Count > System.Math.Max(scenePoolCount, 1))
                RemoveAsset(scenePool.Dequeue(), false);
        }

        #endregion

        #region progress

        public void InitProgress(Action<int, float> progressHandler, Action<string, float> assetHandler, Action onEnd = null)
        {
            // Only stores the handlers; nothing is reported until SetProgress names items.
            this.progressHandler = progressHandler;
            this.assetHandler = assetHandler;
            progressEnd = onEnd;
        }

        /// <summary>
        /// Starts reporting the loading of these bundles and assets: after each one the progress
        /// handler gets the share done (by size where known) and the asset handler its name.
        /// </summary>
        public void SetProgress(string[] bundleNames, string[] assetNames, int type = 0)
        {
            progressItems = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
            // Each non-empty name weighs 1, and names repeated in any letter case count once; with
            // no names nothing is tracked, so Report never fires onEnd.
            foreach (string n in (bundleNames ?? new string[0]).Concat(assetNames ?? new string[0]))
                if (!string.IsNullOrEmpty(n))
                    progressItems[n] = 1;
            progressTotal = progressItems.Count;
            progressDone = 0;
            progressType = type;
        }

        /// <summary>
        /// Reports a download of known sizes (the names with their bytes).
        /// </summary>
        internal void SetProgressSizes(Dictionary<string, long> sizes)
        {
            if (progressItems == null)
                return;
            foreach (var kv in sizes)
                if (progressItems.ContainsKey(kv.Key))
                    progressItems[kv.Key] = System.Math.Max(1, kv.Value);
            progressTotal = progressItems.Values.Sum();
        }

        internal void Report(string name, float part = 1f)
        {
            long weight;
            if (progressItems == null || name == null || !progressItems.TryGetValue(name, out weight))
                return;
            // Computed before the item counts as done: with weights a=3 and b=1, Report("a") gives
            // 0.75, Report("b") gives 1 and then onEnd, while a part of 0.5 for a gives 0.375 and
            // leaves it pending.
            float value = progressTotal > 0 ? (progressDone + weight * part) / (float)progressTotal : 1f;
            if (assetHandler != null)
                assetHandler(name, part);
            if (part >= 1f)
            {
                progressItems.Remove(name);
                progressDone += weight;
            }
            // The end handler is taken and the set cleared before the progress handler runs, so
            // later reports are ignored and onEnd fires once, after the final value.
            Action end = progressItems.Count == 0 ? progressEnd : null;
            if (progressItems.Count == 0)
                progressItems = null;
            if (progressHandler != null)
                progressHandler(progressType, value);
            if (end != null)
                end();
        }

        public void RemoveProgress()
        {
            // Stops reporting without calling onEnd; the handlers stay set.
            progressItems = null;
        }

        #endregion
    }
}
