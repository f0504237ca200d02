/*
 * Holds only inspector-serialized settings and has no behavior of its own: typeid, count (default
 * 1), lenth, borderX, borderY, and the flags IsVertical (default true), IsFixSize (default false)
 * and IsChgScroll (default true).
 */
using System;
using CALTATRA;
using MUConstants;

using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
/// <summary>
/// 创建一个List用来预览ScrollList的Item在游戏开发界面下显示效果
/// </summary>
namespace PelvaVio
{
    public class GameCommonListPreview : MonoBehaviour
    {
        [SerializeField]
        public int typeid;
        [SerializeField]
        public int count = 1;
        [SerializeField]
        public int lenth;
        [SerializeField]
        public int borderX;
        [SerializeField]
        public int borderY;
        [SerializeField]
        public bool IsVertical = true;
        [SerializeField]
        public bool IsFixSize = false;
        [SerializeField]
        public bool IsChgScroll = true;
    }
}
