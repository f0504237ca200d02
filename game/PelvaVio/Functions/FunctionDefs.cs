/*
 * Declares static SafeAction and SafeFunc slots grouped under AR and Common, so one part of the
 * game can assign a handler and another part can invoke it without holding a direct reference.
 */
using Utils;
using UnityEngine;

namespace PelvaVio.Functions
{
    /// <summary>
    /// AR
    /// </summary>
    internal static class AR
    {
        public static SafeAction<float> OnPinchIn;
        public static SafeAction<float> OnPinchOut;
        public static SafeAction<Vector3> DoBeginAR;
        public static SafeAction DoStopAR;
        public static SafeAction<Vector3> OnARHitTestResult;
    }

    /// <summary>
    /// 通用
    /// </summary>
    internal static class Common
    {
        //获取虚拟摇杆方面
        public static SafeFunc<Vector3> GetStickDirection;
        public static SafeAction<long, string> StartPick;
        public static SafeAction<bool> EndCollect;
        /// <summary>
        /// Unlike the other slots, StartArea's third argument is a System.Action delegate rather
        /// than plain data.
        /// </summary>
        public static SafeAction<float, string, System.Action> StartArea;
        public static SafeAction<float> OnStickMove;
        public static SafeAction<float> OnStickMoveEnd;
    }
}
