using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace CALTATRA {
    /// <summary>
    /// Shared helpers of the UI library. The camera and the asset functions are handed in by the
    /// game at start (Main.initUI), so the library itself does not depend on the resource manager.
    /// </summary>
    public static class CALTATRATools {

        public static Camera UICamera;
        public static Action<string, Action<string, Object>, MUEngine.LoadPriority, MUEngine.ECacheType> GetAssetAction;
        public static Action<string, Object> ReleaseAssetAction;

        /// <summary>
        /// Makes a copy of prefab under parent, keeping the prefab's local placement and name and
        /// taking the parent's layer.
        /// </summary>
        public static GameObject AddChild(GameObject parent, GameObject prefab) {
            GameObject go = Object.Instantiate(prefab) as GameObject;
            go.name = prefab.name;
            if (parent != null) {
                go.transform.SetParent(parent.transform, false);
                go.layer = parent.layer;
            }
            return go;
        }
    }
}
