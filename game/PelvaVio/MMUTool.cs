/*
 * Static helpers: a per-platform URL for the bundled streaming assets, a switch for the
 * GraphicRaycaster on a given object, and a Knuth–Morris–Pratt substring search.
 */
using LitJson;
using MUEngine;
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    public class MMUTool
    {
        public MMUTool()
        {
        }

        /// <summary>app本体存在位置，可以读取streamingAssets内数据</summary>
        public static string GetStringAssetPath()
        {
            string dataPath;
            //安卓平台，apk包中使用jar协议读取
            if (Application.platform == RuntimePlatform.Android)
            {
                dataPath = "jar:file://" + Application.dataPath + "!/assets/";
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                dataPath = "file:///" + Application.dataPath + "/Raw/";
            }
            else // 其它平台 （PC）
            {
                dataPath = "file:///" + Application.dataPath + "/StreamingAssets/";
            }
            return dataPath;
        }

        /// <summary>单独控制某个带GraphicRaycaster组件的根节点内所有控件的交互功能</summary>
        public static bool SetViewRaycasterEnabled(GameObject obj, bool enabled)
        {
            // Returns false when obj is null or has no GraphicRaycaster; true means the enabled
            // state was set.
            if (obj == null)
            {
                return false;
            }
            GraphicRaycaster raycaster = obj.GetComponent<GraphicRaycaster>();
            if (raycaster == null)
            {
                return false;
            }
            raycaster.enabled = enabled;
            return true;
        }

        
        /// <summary>
        /// Fills next with the failure table: next[k] is the length of the longest proper prefix of
        /// str[0..k-1] that is also its suffix, and next[0] = -1 marks a restart. Example: "abab"
        /// gives [-1, 0, 0, 1].
        /// </summary>
        private static void Next(string str, int[] next)
        {
            int si = 0;
            int pi = -1;
            next[0] = -1;
            while (si < str.Length - 1)
            {
                if (pi == -1 || str[si] == str[pi])
                {
                    si++;
                    pi++;
                    next[si] = pi;
                }
                else
                {
                    pi = next[pi];
                }
            }
        }

        /// <summary>
        /// Returns the index of the first occurrence of mstr in zstr, or -1. On a mismatch pi falls
        /// back through next while si never moves backward. Example: KMP("xabab", "abab") returns
        /// 1.
        /// </summary>
        public static int KMP(string zstr, string mstr)
        {
            int si;
            int pi;
            int[] next = new int[mstr.Length];

            Next(mstr, next);

            si = 0;
            pi = 0;
            while (si < zstr.Length && pi < mstr.Length)
            {
                if (pi == -1 || zstr[si] == mstr[pi])
                {
                    si++;
                    pi++;
                }
                else
                {
                    pi = next[pi];
                }
            }
            if (pi == mstr.Length)
            {
                return si - mstr.Length;
            }
            else
                return -1;
        }
    }
}
