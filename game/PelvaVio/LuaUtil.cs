/*
 * Static helpers that expose engine features to Lua scripts through plain parameters and return
 * values. They cover tasks and timers, finding, instantiating and destroying GameObjects,
 * preloading and releasing assets through MURoot.ResMgr, and reading or writing transforms with
 * separate floats and out parameters. They also cover text file I/O, PlayerPrefs settings and
 * cutscene playback. Only the CPU stopwatch keeps state across calls, and it is shared by all
 * callers.
 */
namespace PelvaVio
{
    using Debugger;
    using LightFace;
    using LuaInterface;
    using MUEngine;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Security.Cryptography;
    using UnityEngine;
    using Object = UnityEngine.Object;
    using Debug = UnityEngine.Debug;

    public class LuaUtil
    {
        public static void AddTask(Action lua_func)
        {
            TaskMod.Instance.CreateTask(lua_func);
        }

        /// <summary>
        /// Returns an id that is later passed to IsTimerValid and ReleaseTimer.
        /// </summary>
        public static int CreateTimer(Action func, float time, bool loop, bool canPause)
        {
            return TimerMod.SetTimeout(func, time, loop, canPause);
        }

        public static bool IsTimerValid(int timer_id)
        {
            return TimerMod.HasActionByID(timer_id);
        }

        public static void ReleaseTimer(int timer_id)
        {
            TimerMod.RemoveTimeactionByID(timer_id);
        }

        /// <summary>
        /// Both a null window and a missing UIAniPlayer raise a LuaException instead of returning
        /// null.
        /// </summary>
        public static UIAniPlayerLuaWrapper CreateWinAniPlayer(GameObject win)
        {
            if (win == null)
            {
                throw new LuaException("CreateWinAniPlayer error", null, 1);
            }
            UIAniPlayer component = win.GetComponent<UIAniPlayer>();
            if (component == null)
            {
                throw new LuaException("CreateWinAniPlayer error", null, 1);
            }
            return new UIAniPlayerLuaWrapper(component);
        }

        /// <summary>
        /// After reparenting, the clone becomes the second child of par, and the source's
        /// localScale is copied back so the new parent's scale does not change it. A null par
        /// throws.
        /// </summary>
        public static GameObject InstObj(GameObject obj, GameObject par)
        {
            GameObject go = Object.Instantiate<GameObject>(obj);
            go.transform.SetParent(par.transform);
            go.transform.SetSiblingIndex(1);
            go.transform.localScale = obj.transform.localScale;
            return go;
        }

        public static GameObject InstObjWithName(GameObject obj, GameObject par, string name)
        {
            GameObject go = Object.Instantiate<GameObject>(obj);
            go.transform.SetParent(par.transform);
            go.transform.SetSiblingIndex(1);
            go.transform.localScale = obj.transform.localScale;
            go.transform.name = name;
            return go;
        }

        public static void DesObj(Object obj)
        {
            Object.Destroy(obj);
        }

        public static void ThrowException(string info)
        {
            throw new LuaException(info, null, 1);
        }

        /// <summary>
        /// Loads with priority Middle-10 into the long-lived cache; ReleaseUIPrefab is its
        /// counterpart.
        /// </summary>
        public static void PrepareUIPrefab(string name)
        {
            MURoot.ResMgr.GetAsset(name, null, LoadPriority.Middle - 10, ECacheType.LongTime);
        }

        /// <summary>
        /// Destroys the instance first, then releases the asset by the same name used to prepare
        /// it.
        /// </summary>
        public static void ReleaseUIPrefab(string name, GameObject obj)
        {
            Object.Destroy(obj);
            MURoot.ResMgr.ReleaseAsset(name, null);
        }

        public static void LoadAllAssetForCharacter(string name)
        {
            MURoot.ResMgr.SetReadAllAsset(name);
            MURoot.ResMgr.PreloadBundle(name, null, LoadPriority.Middle, false);
        }

        /// <summary>
        /// GameObject.Find only returns active objects, so the first segment must be active, while
        /// transform.Find below also reaches inactive children.
        /// </summary>
        public static GameObject GetGameObjectByPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            // Backslashes become slashes. The first segment goes to GameObject.Find and the rest
            // is looked up under it. For "Root\Panel/Btn" that is Find("Root"), then
            // transform.Find("Panel/Btn").
            path = path.Replace("\\", "/");
            int index = path.IndexOf('/');
            if (index == -1)
            {
                return GameObject.Find(path);
            }
            GameObject rootObject = GameObject.Find(path.Substring(0, index));
            if (rootObject == null)
            {
                return null;
            }
            Transform transform = rootObject.transform.Find(path.Substring(index + 1));
            if (transform == null)
            {
                return null;
            }
            return transform.gameObject;
        }

        /// <summary>
        /// Returns Vector3.zero when the id is not found, which cannot be told apart from an object
        /// at the origin.
        /// </summary>
        public static Vector3 GetGameObjectPosition(GameObject root, string path, bool isWorld)
        {
            GameObject nGUIComponentByID = root.GetNGUIComponentByID(path);
            if (nGUIComponentByID != null)
            {
                if (isWorld)
                {
                    return nGUIComponentByID.transform.position;
                }
                return nGUIComponentByID.transform.localPosition;
            }
            return Vector3.zero;
        }

        public static void SetUICameraActive(bool active)
        {
            if (GameUIComponent.UICamera != null)
            {
                GameUIComponent.UICamera.enabled = active;
            }
            if (GameUIComponent.CurrentEvent != null)
            {
                GameUIComponent.CurrentEvent.enabled = active;
            }
        }

        public static void PreLoadHeroAsset(string name)
        {
            MURoot.ResMgr.GetAsset(name, null, LoadPriority.Middle, ECacheType.LongTime);
        }

        public static int GetTriggerNameHash(string name)
        {
            return Animator.StringToHash(name);
        }

        public static void SetLayer(GameObject obj, int layer, bool enforceSet)
        {
            GameObjectUtil.SetLayer(obj, layer, enforceSet);
        }

        /// <summary>
        /// Checks go itself, then each ancestor in turn, and returns the nearest Canvas.
        /// </summary>
        public static Canvas GetParentCanvas(GameObject go)
        {
            if (go == null)
            {
                return null;
            }
            Canvas component = go.GetComponent<Canvas>();
            if (component != null)
            {
                return component;
            }
            Transform parent = go.transform.parent;
            while (parent != null)
            {
                component = parent.GetComponent<Canvas>();
                if (component != null)
                {
                    return component;
                }
                parent = parent.parent;
            }
            return null;
        }

        /// <summary>
        /// The int overload of Range excludes its maximum, so the +1 makes endIndex inclusive:
        /// Random(1, 6) gives 1 to 6. When endIndex is int.MaxValue, the +1 wraps to int.MinValue.
        /// </summary>
        public static int Random(int startIndex, int endIndex)
        {
            return UnityEngine.Random.Range(startIndex, endIndex + 1);
        }

        public static void Log(string str)
        {
            Debug.Log(str);
        }

        public static void BeginSample(string name)
        {
        }
        
        public static void EndSample()
        {
        }

        /// <summary>
        /// One stopwatch is shared by all callers; a new StartCPUWatch discards any running one.
        /// </summary>
        private static Stopwatch watch;
        public static void StartCPUWatch()
        {
            if (watch != null)
            {
                watch.Stop();
                watch = null;
            }
            watch = new Stopwatch();
            watch.Start();
        }

        /// <summary>
        /// Returns the elapsed milliseconds as text, or an empty string if never started. The watch
        /// is not cleared, so a second call returns the same frozen value.
        /// </summary>
        public static string StopCPUWatch()
        {
            if (watch == null)
            {
                return string.Empty;
            }
            string str = watch.ElapsedMilliseconds.ToString();
            watch.Stop();
            return str;
        }

        public static void InitStepSoundTable_SetRowCnt(int row_cnt)
        {
            StepSoundTable.Instance.SetRowCnt(row_cnt);
        }

        /// <summary>
        /// Fills one row by index of the table sized by InitStepSoundTable_SetRowCnt.
        /// </summary>
        public static void InitStepSoundTable_SetData(int idx, int flag, string hero_soundnames, string mount_soundnames)
        {
            StepSoundTable.Instance.SetRowData(idx, flag, hero_soundnames, mount_soundnames);
        }

        /// <summary>
        /// The key is the index as decimal text, so 3 reads key "3"; a missing key gives 0.
        /// </summary>
        public static int GetSystemSetting(int index)
        {
            return PlayerPrefs.GetInt(index.ToString());
        }

        public static int ScreenWidth
        {
            get
            {
                return Screen.width;
            }
        }

        public static int ScreenHeight
        {
            get
            {
                return Screen.height;
            }
        }

        public static bool CheckExists(string filePath)
        {
            return System.IO.File.Exists(filePath);
        }

        /// <summary>
        /// Returns an empty string for a missing file rather than throwing.
        /// </summary>
        public static string ReadTextFromFile(string filePath)
        {
            if (System.IO.File.Exists(filePath))
            {
                return System.IO.File.ReadAllText(filePath);
            }
            return string.Empty;
        }

        /// <summary>
        /// Creates the parent directory first, because WriteAllText fails when it does not exist.
        /// </summary>
        public static void WriteTextToFile(string filePath, string content)
        {
            string dir = System.IO.Path.GetDirectoryName(filePath);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            System.IO.File.WriteAllText(filePath, content);
        }

        public static void SetOrientation(GameObject obj, float x, float y, float z)
        {
            obj.transform.eulerAngles = new Vector3(x, y, z);
        }

        /// <summary>
        /// Returns the values through out parameters so Lua gets three numbers. Unity reports euler
        /// angles in 0 to 360, so setting -90 then reading gives 270.
        /// </summary>
        public static void GetOrientation(GameObject obj, out float x, out float y, out float z)
        {
            x = obj.transform.eulerAngles.x;
            y = obj.transform.eulerAngles.y;
            z = obj.transform.eulerAngles.z;
        }

        public static void SetObjWorldPos(GameObject obj, float x, float y, float z)
        {
            obj.transform.position = new Vector3(x, y, z);
        }

        public static void GetObjWorldPos(GameObject obj, out float x, out float y, out float z)
        {
            x = obj.transform.position.x;
            y = obj.transform.position.y;
            z = obj.transform.position.z;
        }

        public static void SetObjLocalPos(GameObject obj, float x, float y, float z)
        {
            obj.transform.localPosition = new Vector3(x, y, z);
        }

        public static void GetObjLocalPos(GameObject obj, out float x, out float y, out float z)
        {
            x = obj.transform.localPosition.x;
            y = obj.transform.localPosition.y;
            z = obj.transform.localPosition.z;
        }

        /// <summary>
        /// The ints stand in for bools, so any positive value turns on skip or fade.
        /// </summary>
        public static void PlayCG(string cg, int nShowSkip, Action<int> callback = null)
        {
            CGPlayer.Instance.PlayCG(cg, nShowSkip > 0, callback);
        }

        public static void SetCGFadeImgColor(int nShowFade, float fR, float fG, float fB)
        {
            CGPlayer.Instance.SetFadeImageColor(nShowFade > 0, fR, fG, fB);
        }
    }
}
