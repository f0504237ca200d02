using System;
using UnityEngine;
using Utils;

namespace PelvaVio.Events
{
    /// <summary>
    /// Static hook table. The owning UI module assigns each field, and other code invokes it
    /// without referencing that module.
    /// </summary>
    internal static class UI
    {
        #region 头顶UI
        /// <summary>
        /// Get head ui by component type
        /// </summary>
        public static SafeFunc<Type, GameUIComponent> GetHeadUI;

        /// <summary>
        /// Free head ui
        /// </summary>
        public static SafeAction<long> FreeHeadUI;

        /// <summary>
        /// Free head ui component
        /// </summary>
        public static SafeAction<long, GameUIComponent> FreeHeadUIComponent;

        /// <summary>
        /// management head ui
        /// </summary>
        public static SafeAction<long, Transform, Type, GameUIComponent> ManageHeadUI;

        /// <summary>
        /// Release all head ui
        /// </summary>
        public static SafeAction ReleaseAllHeadUI;

        /// <summary>
        /// FreeHeadUIExcludeType
        /// </summary>
        public static SafeAction<long, Type> FreeHeadUIExcludeType;

        /// <summary>
        /// Hide head ui component safe action.
        /// </summary>
        public static SafeAction<long, GameUIComponent> HideHeadUI;

        /// <summary>
        /// Show head ui gui component safe action.
        /// </summary>
        public static SafeAction<long, GameUIComponent> ShowHeadUI;
        #endregion

        /// <summary>
        /// Get Window by name
        /// </summary>
        public static SafeFunc<string, GameUIComponent> GetWindow;

        /// <summary>
        /// Expands the main menu
        /// </summary>
        public static SafeAction<bool> ExpandMainMenu;

        /// <summary>
        /// Enters the inst
        /// </summary>
        public static SafeAction EnterInst;

        #region 窗口
        /// <summary>
        /// The arguments are window name, return value, needDestroy and clearOpenBy, in that order.
        /// </summary>
        public static SafeAction<string, object, bool, bool> HideUIDelegate;

        /// <summary>
        /// Wrapper so callers can omit the trailing arguments. By default there is no return value,
        /// needDestroy is false and clearOpenBy is false.
        /// </summary>
        public static void HideUI(string name, object returnVal = null, bool needDestroy = false, bool clearOpenBy = false)
        {
            HideUIDelegate.SafeInvoke(name, returnVal, needDestroy, clearOpenBy);
        }
        #endregion
    }
}
