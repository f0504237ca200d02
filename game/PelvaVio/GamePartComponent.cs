using System;
using UnityEngine;
using MUEngine;
using Object = UnityEngine.Object;

namespace PelvaVio
{
    /// <summary>
    /// A part of a window loaded from its own prefab when first shown. InitComponent names the
    /// prefab and the component it goes under; once the copy is there, onLoadRes gets it, and the
    /// script calls InitDone, which shows the part as Visible asks (it stays hidden until then).
    /// UnLoadRes gives the copy back; showing the part again loads it again.
    /// </summary>
    public class GamePartComponent : GameUIComponent
    {
        public Action<string, Object> onLoadRes;

        private GameUIComponent mHost;
        private string mResName;
        private GameObject mInstance;
        private bool mLoading;
        private bool mResOK;
        private bool mWantVisible;
        private int mRequest;

        public GamePartComponent()
        {
        }

        /// <summary>Loaded and initialised by the script.</summary>
        public bool ResOK
        {
            get { return mResOK; }
        }

        public void InitComponent(GameUIComponent comp, string resName)
        {
            mHost = comp;
            mResName = resName;
            if (comp != null)
                comp.AddChildComponent(this);
        }

        private void LoadRes()
        {
            if (mLoading || mInstance != null || string.IsNullOrEmpty(mResName) || mHost == null)
                return;
            mLoading = true;
            int request = ++mRequest;
            MURoot.ResMgr.GetAsset(mResName, (name, obj) => OnLoaded(request, name, obj), LoadPriority.High);
        }

        private void OnLoaded(int request, string name, Object obj)
        {
            GameObject go = obj as GameObject;
            if (request != mRequest || go == null || mHost == null || mHost.gameObject == null)
            {
                if (obj != null)
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                if (request == mRequest)
                    mLoading = false;
                return;
            }
            mLoading = false;
            mInstance = go;
            go.transform.SetParent(mHost.gameObject.transform, false);
            go.SetActive(false);
            Init(go);
            if (onLoadRes != null)
                onLoadRes(name, go);
        }

        /// <summary>Called by the script when it has set the part up; shows it if it should be shown.</summary>
        public void InitDone()
        {
            if (mInstance == null)
                return;
            mResOK = true;
            base.Visible = mWantVisible;
        }

        public override bool Visible
        {
            get { return mResOK ? base.Visible : mWantVisible; }
            set
            {
                mWantVisible = value;
                if (mResOK)
                    base.Visible = value;
                else if (value)
                    LoadRes();
            }
        }

        /// <summary>Gives the loaded copy back; false when there was none.</summary>
        public bool UnLoadRes()
        {
            mRequest++;
            mLoading = false;
            if (mInstance == null)
                return false;
            GameObject go = mInstance;
            mInstance = null;
            mResOK = false;
            base.Dispose();
            MURoot.ResMgr.ReleaseAsset(mResName, go);
            return true;
        }

        public void ReLoadImage()
        {
            if (mInstance == null)
                return;
            foreach (ImageLoader loader in mInstance.GetComponentsInChildren<ImageLoader>(true))
                if (!loader.IsLoaded && !string.IsNullOrEmpty(loader.ImageName))
                    loader.Reload();
        }

        public void ReleaseImage()
        {
            if (mInstance == null)
                return;
            foreach (ImageLoader loader in mInstance.GetComponentsInChildren<ImageLoader>(true))
                loader.Release();
        }

        public override void Dispose()
        {
            UnLoadRes();
            base.Dispose();
        }
    }
}
