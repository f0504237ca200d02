/*
 * Requests every asset in a list from the resource manager and releases each one as soon as it is
 * delivered, then reports when all have arrived. Create copies the names into a private list.
 * StartLoad sets a countdown to the list size and issues one asynchronous request per name. Each
 * callback releases its asset and decrements the counter; the callback that brings it to zero sets
 * IsLoadFinished and invokes the optional callback through SafeInvoke.
 */
using System;
using System.Collections.Generic;
using MUEngine;
using UnityEngine;

namespace PrilaTia.Common
{
    public class ResourcePreloader
    {
        #region Static Method
        public static ResourcePreloader Create(List<string> resourceList)
        {
            // A null or empty list yields no preloader, so callers must check the result for null.
            if (resourceList == null || resourceList.Count == 0) {
                return null;
            }

            ResourcePreloader loader = new ResourcePreloader();
            for (int i = 0; i < resourceList.Count; i++) {
                loader.toLoadList.Add(resourceList[i]);
            }

            return loader;
        }
        #endregion

        #region Properties
        public bool IsLoadFinished { get; private set; }
        #endregion

        #region Functions
        public void StartLoad(Action loadedCallback = null)
        {
            unloadedCount = toLoadList.Count;
            if (unloadedCount == 0) {
                this.IsLoadFinished = true;
                return;
            }

            for (int i = 0; i < toLoadList.Count; i++) {
                MURoot.ResMgr.GetAsset(toLoadList[i], delegate(string name, UnityEngine.Object asset) {
                    // The asset is handed back right away because only completion matters here,
                    // not holding the asset.
                    MURoot.ResMgr.ReleaseAsset(name, asset);
                    unloadedCount--;
                    if (unloadedCount == 0) {
                        this.IsLoadFinished = true;
                        loadedCallback.SafeInvoke();
                    }
                });
            }
        }
        #endregion

        #region Member Fields
        private List<string> toLoadList = new List<string>();
        private int unloadedCount = 0;
        #endregion
    }
}
