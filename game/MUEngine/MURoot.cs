/*
 * Holds the engine's managers as static properties and creates them in Start, routes the terrain
 * loader's calls to the resource manager and puts a MURootBehaviour on the given object to drive
 * them each frame. A coroutine then compares the local version file with the content server's.
 * When newer content is listed and an update handler is set, the engine waits for
 * StartDownloadRes, whose coroutine downloads the pending files, records the new res number and
 * loads the bundle map again. Both paths end in Ready, which runs the onReady action given to
 * Start once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using MUEngine.Implement;

namespace MUEngine
{
    /// <summary>
    /// The engine: its managers, started once by the game (Main) on the boot object.
    /// </summary>
    public static class MURoot
    {
        public static IProjectResource ResMgr { get; private set; }
        public static PelvaVioScene Scene { get; private set; }
        public static MUCameraX MUCamera { get; private set; }
        public static MUAudioMgr MUAudioMgr { get; private set; }
        public static MUQualityMgr MUQualityMgr { get; private set; }
        public static IRealtime RealTime { get; private set; }
        public static TaskMgr TaskMgr { get; private set; }
        public static bool IsEditor { get; private set; }

        /// <summary>The camera controller follows its target with the blended (HuiHe) rig.</summary>
        public static bool IsUseCameraX_HuiHe { get; set; }

        /// <summary>Part of an asset name whose loads are logged (a debugging aid).</summary>
        public static string TEMP_TEST_PRINT_RESNAME { get; set; }

        /// <summary>
        /// Defaults for the weapon bind points; the write-only setters change them and the internal
        /// getters read them.
        /// </summary>
        static string weaponBindPoint = "t_weapon_r";
        static string leftWeaponBindPoint = "t_weapon_l";
        /// <summary>Bind points of the right- and left-hand weapon parts of actors.</summary>
        public static string SetWeaponBindPoint { set { weaponBindPoint = value; } }
        public static string SetLeftWeaponBindPoint { set { leftWeaponBindPoint = value; } }
        internal static string WeaponBindPoint { get { return weaponBindPoint; } }
        internal static string LeftWeaponBindPoint { get { return leftWeaponBindPoint; } }

        /// <summary>
        /// null when ResMgr is an IProjectResource of another class.
        /// </summary>
        internal static ProjectResource Res { get { return ResMgr as ProjectResource; } }
        internal static MURootBehaviour Behaviour { get; private set; }

        /// <summary>
        /// Cleared by Ready before it runs, so one Start's action runs once.
        /// </summary>
        static Action onEngineReady;
        /// <summary>
        /// Stays null while no server has answered; set by CheckContent and read by Download.
        /// </summary>
        static ContentVersion remote;
        /// <summary>
        /// Relative paths of the files to fetch, made by CheckContent and cleared after a download.
        /// </summary>
        static List<string> pendingFiles;

        /// <summary>
        /// Makes the managers and hooks the engine's frame onto context, then checks the content
        /// server: when it has newer content, CoreDelegate.OnUpdateResource is raised and the
        /// engine waits for StartDownloadRes; otherwise onReady runs on a later frame.
        /// </summary>
        public static void Start(GameObject context, Action onReady, bool bEditor)
        {
            IsEditor = bEditor;
            onEngineReady = onReady;
            RealTime = new Realtime();
            TaskMgr = new TaskMgr();
            ResMgr = new ProjectResource();
            // The terrain streams its chunk prefabs through the resource manager (its loads are queued,
            // so the terrain's "synchronous" fast load is served first, on the next frame).
            BundleLoader.LoadAssetSyn = (name, cb) => ResMgr.GetAsset(name, cb, LoadPriority.LP_Realtime);
            BundleLoader.LoadAssetAsy = (name, cb) => ResMgr.GetAsset(name, cb);
            BundleLoader.ReleaseAsset = ResMgr.ReleaseAsset;
            // A name counts as a bundle when its real bundle name is not empty.
            BundleLoader.HasBundlename = name => ResMgr.GetBundleRealName(name).Length > 0;
            MUQualityMgr = new MUQualityMgr();
            MUAudioMgr = new MUAudioMgr();
            MUCamera = new MUCameraX();
            // The scene is made after the camera it is given.
            Scene = new PelvaVioScene(MUCamera);
            // Reuses a MURootBehaviour already on the object, else adds one; its Update and
            // LateUpdate drive the managers.
            Behaviour = context.GetComponent<MURootBehaviour>() ?? context.AddComponent<MURootBehaviour>();
            Behaviour.StartCoroutine(CheckContent());
        }

        /// <summary>
        /// Downloads the files the content server listed into the patch folder, reporting each
        /// file's bytes to the progress handler, then starts the game (OnEngineReady).
        /// </summary>
        public static void StartDownloadRes()
        {
            // Does nothing before Start has made the behaviour that runs the coroutine.
            if (Behaviour == null)
                return;
            Behaviour.StartCoroutine(Download());
        }

        static IEnumerator CheckContent()
        {
            // Waiting a frame means onReady never runs inside Start itself.
            yield return null;
            ContentVersion local = ContentVersion.Local();
            // Without a server address in the local file no check is made, remote keeps its value
            // and the engine goes on to Ready.
            if (!string.IsNullOrEmpty(local.server))
            {
                using (UnityWebRequest req = UnityWebRequest.Get(local.server + "version.txt"))
                {
                    yield return req.SendWebRequest();
                    // On a network or HTTP error only a warning is logged and remote is not
                    // replaced.
                    if (!req.isNetworkError && !req.isHttpError)
                        remote = ContentVersion.Parse(req.downloadHandler.text);
                    else
                        Debug.LogWarning("content server not reached: " + req.error);
                }
            }
            // An update is due when the server's res number is higher or the local app version is
            // older; local res 5 against remote res 6 qualifies even with equal app versions.
            if (remote != null && (remote.res > local.res || ContentVersion.Older(local.app, remote.app)))
            {
                pendingFiles = new List<string>();
                long total = 0;
                foreach (var kv in remote.files)
                {
                    string have = Path.Combine(ProjectResource.PatchPath, kv.Key);
                    // A file is pending when it is missing from the patch folder or has another
                    // size; entries of 100 and 250 bytes with only the first present at that size
                    // give one pending file and a total of 250.
                    if (!File.Exists(have) || new FileInfo(have).Length != kv.Value)
                    {
                        pendingFiles.Add(kv.Key);
                        total += kv.Value;
                    }
                }
                if (CoreDelegate.OnUpdateResource != null)
                {
                    // The total is passed as both size arguments, and returning here leaves the
                    // engine waiting for StartDownloadRes. With no handler set, Ready runs without
                    // downloading.
                    CoreDelegate.OnUpdateResource(pendingFiles.ToArray(), (int)total, (int)total, (int)EProgressType.PATCH);
                    yield break;
                }
            }
            Ready();
        }

        static IEnumerator Download()
        {
            ContentVersion local = ContentVersion.Local();
            // Without a checked update nothing is fetched and Ready runs at once.
            if (remote != null && pendingFiles != null)
            {
                var sizes = new Dictionary<string, long>();
                foreach (string f in pendingFiles)
                    sizes[f] = remote.files[f];
                // The resource manager gets each pending file's size before any progress is
                // reported.
                Res.SetProgressSizes(sizes);
                foreach (string f in pendingFiles)
                {
                    // With DisableLoadCache the res number is added as a query, so each content
                    // version has its own URL.
                    string url = local.server + "patch/" + f + (WWWUtil.DisableLoadCache ? "?v=" + remote.res : "");
                    using (UnityWebRequest req = UnityWebRequest.Get(url))
                    {
                        UnityWebRequestAsyncOperation op = req.SendWebRequest();
                        while (!op.isDone)
                        {
                            // Progress in flight is capped at 0.99, so a file is reported complete
                            // only by the call after it was written.
                            Res.Report(f, Mathf.Min(req.downloadProgress, 0.99f));
                            yield return null;
                        }
                        if (req.isNetworkError || req.isHttpError)
                        {
                            Debug.LogError("download failed: " + f + " " + req.error);
                            // A failed file is logged and skipped: nothing is written and no
                            // completion is reported for it.
                            continue;
                        }
                        string path = Path.Combine(ProjectResource.PatchPath, f);
                        // File paths may hold folders, which are made here before writing.
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllBytes(path, req.downloadHandler.data);
                    }
                    Res.Report(f);
                }
                Directory.CreateDirectory(ProjectResource.PatchPath);
                // Only the res line is written; Local raises its res to this, so the next check
                // compares against the new number.
                File.WriteAllText(Path.Combine(ProjectResource.PatchPath, "version.txt"), "res=" + remote.res + "\n");
                pendingFiles = null;
                // The bundle map is loaded again once the new files are on disk.
                Res.LoadBundleMap(null);
            }
            Ready();
        }

        static void Ready()
        {
            // Taken and cleared first, so a call made while it runs cannot run it again.
            Action ready = onEngineReady;
            onEngineReady = null;
            if (ready != null)
                ready();
        }

        /// <summary>
        /// A version file: "app=", "res=", "server=" (the content server's address) and
        /// "file=path size" lines.
        /// </summary>
        internal class ContentVersion
        {
            /// <summary>
            /// Defaults used when a line is missing: app "0", res 0, no server and no files.
            /// </summary>
            public string app = "0";
            public int res;
            public string server;
            public Dictionary<string, long> files = new Dictionary<string, long>();

            public static ContentVersion Parse(string text)
            {
                var v = new ContentVersion();
                // Lines are trimmed, and lines without a key before '=' or starting with '#' are
                // skipped. Unknown keys are ignored, and a later line with the same key wins.
                foreach (string raw in (text ?? "").Split('\n'))
                {
                    string line = raw.Trim();
                    int eq = line.IndexOf('=');
                    if (eq <= 0 || line.StartsWith("#"))
                        continue;
                    string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                    // A res that is not a number reads as 0; the server address always gets a
                    // trailing slash so paths can be appended.
                    if (key == "app") v.app = value;
                    else if (key == "res") int.TryParse(value, out v.res);
                    else if (key == "server") v.server = value.EndsWith("/") ? value : value + "/";
                    else if (key == "file")
                    {
                        // Splits at the last space so paths may contain spaces: "data/a b.bin
                        // 1234" gives path "data/a b.bin" and size 1234. A line without a numeric
                        // size is dropped.
                        int sp = value.LastIndexOf(' ');
                        long size;
                        if (sp > 0 && long.TryParse(value.Substring(sp + 1), out size))
                            v.files[value.Substring(0, sp)] = size;
                    }
                }
                return v;
            }

            /// <summary>The shipped version file, with the res number raised by an earlier patch.</summary>
            public static ContentVersion Local()
            {
                // App and server come only from the shipped file; a missing file parses as empty
                // text, giving the defaults.
                string file = Path.Combine(Application.contentPath, "version.txt");
                ContentVersion v = Parse(File.Exists(file) ? File.ReadAllText(file) : "");
                string patched = Path.Combine(ProjectResource.PatchPath, "version.txt");
                if (File.Exists(patched))
                    v.res = System.Math.Max(v.res, Parse(File.ReadAllText(patched)).res);
                return v;
            }

            /// <summary>True when dotted version a is below b ("1.2" &lt; "1.10").</summary>
            public static bool Older(string a, string b)
            {
                // Parts compare as numbers, a missing or non-numeric part as 0: "1.2" against
                // "1.10" is 2 < 10, so true, and "1.0" against "1" is equal, so false.
                string[] x = (a ?? "0").Split('.'), y = (b ?? "0").Split('.');
                for (int i = 0; i < System.Math.Max(x.Length, y.Length); i++)
                {
                    int p = 0, q = 0;
                    if (i < x.Length) int.TryParse(x[i], out p);
                    if (i < y.Length) int.TryParse(y[i], out q);
                    if (p != q)
                        return p < q;
                }
                return false;
            }
        }
    }

    /// <summary>
    /// The engine's frame, on the object MURoot.Start was given.
    /// </summary>
    internal class MURootBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Each frame runs resource loads first, then tasks, the scene and the audio manager; each
        /// step skips a manager not made yet.
        /// </summary>
        void Update()
        {
            if (MURoot.Res != null)
                MURoot.Res.Update();
            if (MURoot.TaskMgr != null)
                MURoot.TaskMgr.Update();
            if (MURoot.Scene != null)
                MURoot.Scene.Update();
            if (MURoot.MUAudioMgr != null)
                MURoot.MUAudioMgr.Update();
        }

        /// <summary>
        /// The camera is placed after all Update calls moved the entities, and before the scene's
        /// late update.
        /// </summary>
        void LateUpdate()
        {
            if (MURoot.MUCamera != null)
                MURoot.MUCamera.LateUpdate();
            if (MURoot.Scene != null)
                MURoot.Scene.LateUpdate();
        }
    }
}
