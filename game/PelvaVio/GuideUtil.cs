/*
 * Helpers for the guide flow that locate a UI object under the UI root from a path string and
 * temporarily stop raycast hits on other UI Graphics. InvalidRaycastTarget returns a numbered
 * handle, and ValidateCollider takes that handle to turn the same Graphics back on. uiRoot is
 * cached on the first lookup and refreshed on every InvalidRaycastTarget call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    class GuideUtil
    {
        

        private static GameObject uiRoot;

        public GuideUtil()
        {
        }
        /// <summary>引导系统获得指定ui</summary>
        public static Transform GetUITransformByID(string id)
        {
            if (uiRoot == null)
                uiRoot = GameUIComponent.UIRoot.gameObject;
            //1:CharacterPanel/CenterPanel/Hide/Panel-Small/#0Timer:Button-Close
            string[] pathAndFunc = id.Split(':');
            int count = pathAndFunc.Length;
            string func = string.Empty;
            Transform parent = uiRoot.transform;
            int start = 0;
            // The loop runs one past the last token so a trailing run of plain tokens is looked up
            // when i equals count.
            for (int i = 0; i < count + 1; i++)
            {
                if (i == count || pathAndFunc[i].StartsWith("#"))
                {
                    // i > start skips Find when two '#' tokens are adjacent or the id begins with
                    // one.
                    if (i > start)
                    {
                        parent = parent.Find(string.Join("/", pathAndFunc, start, i - start));
                    }
                    if (parent == null)
                    {
                        return null;
                    }
                    if (i < count)
                    {
                        func = pathAndFunc[i];
                        parent = getChildByFunc(parent, func);
                    }
                    if (parent == null)
                    {
                        return null;
                    }
                    start = i + 1;
                }
            }

            return parent;
        }

        private static Transform getChildByFunc(Transform tran, string func)
        {
            // A token starting with "#0" is parsed as an index from its third character on;
            // int.Parse throws on non-digits.
            if (func.StartsWith("#0"))
            {
                int index = int.Parse(func.Substring(2));
                return getChildByIndex(tran, index);
            }
            int id = int.Parse(func.Substring(1));
            return tran;
        }

        private static Transform getChildByIndex(Transform tran, int index)
        {
            return null;
        }


        /// <summary>
        /// Graphics turned off per call, keyed by the handle InvalidRaycastTarget returned.
        /// </summary>
        private static Dictionary<int, List<Graphic>> invalidDic = new Dictionary<int, List<Graphic>>();
        /// <summary>
        /// Handles start at 1 and only grow, so each call gets a fresh key and 0 is never a valid
        /// handle.
        /// </summary>
        private static int callTimes = 0;

        public static int InvalidRaycastTarget(GameObject gameObject, List<GameObject> unRaycast = null)
        {
            callTimes++;
            uiRoot = GameUIComponent.UIRoot.gameObject;
            // Only Graphics on active objects are collected, and only the exact gameObject and the
            // unRaycast entries are spared, not their children.
            Graphic[] ims = uiRoot.GetComponentsInChildren<Graphic>(false);
            List<Graphic> cachels = new List<Graphic>();
            foreach (Graphic im in ims)
            {
                if (gameObject != null && im.gameObject == gameObject)
                {
                    continue;
                }
                if (unRaycast != null && unRaycast.Count > 0)
                {
                    bool isblock = false;
                    for (int i = 0; i < unRaycast.Count; i++)
                    {
                        if (unRaycast[i] == im.gameObject)
                        {
                            isblock = true;
                            break;
                        }
                    }
                    if (isblock)
                    {
                        continue;
                    }
                }
                // Only Graphics that were hit-testable are recorded, so restoring never turns on
                // one that was already off.
                if (im.raycastTarget)
                {
                    im.raycastTarget = false;
                    cachels.Add(im);
                }
            }
            invalidDic.Add(callTimes, cachels);
            return callTimes;
        }

        public static void ValidateCollider(int id)
        {
            if (id < 1)
            {
                return;
            }
            // Unknown or already restored handles return quietly.
            if (!invalidDic.ContainsKey(id))
            {
                return;
            }
            List<Graphic> l = invalidDic[id];
            if (l == null)
            {
                return;
            }
            if (l != null)
            {
                foreach (Graphic g in l)
                {
                    // Graphics destroyed since the call compare equal to null in Unity and are
                    // skipped.
                    if (g == null)
                    {
                        continue;
                    }
                    g.raycastTarget = true;
                }
            }
            // Removing the entry makes a second call with the same handle do nothing.
            invalidDic.Remove(id);
        }
    }
}
