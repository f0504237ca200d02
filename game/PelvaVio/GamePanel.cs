using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    /// <summary>
    /// The root component of a UI window (a prefab with its own Canvas). Enable switches its input
    /// (the GraphicRaycaster) together with the behaviours registered under its top canvas;
    /// SortingOrder and the z position order it among the windows. After it is hidden for
    /// DisposeTime seconds (when above 0) it disposes itself; Dispose calls onDispose.
    /// </summary>
    public class GamePanel : GameUIComponent
    {
        private static readonly Dictionary<Canvas, List<Behaviour>> sNeedAutoEnable = new Dictionary<Canvas, List<Behaviour>>();

        public Action onDispose;
        private int mDisposeTime;
        private int mDisposeTimer = -1;
        private bool mEnable = true;

        public GamePanel()
        {
        }

        public GamePanel(Transform transform)
        {
            Init(transform.gameObject);
        }

        public Canvas Canvas
        {
            get { return gameObject != null ? gameObject.GetComponent<Canvas>() : null; }
        }

        public RectTransform Transform
        {
            get { return gameObject != null ? gameObject.transform as RectTransform : null; }
        }

        public int SortingOrder
        {
            get { return Canvas != null ? Canvas.sortingOrder : 0; }
            set
            {
                Canvas canvas = Canvas;
                if (canvas == null)
                    return;
                canvas.overrideSorting = true;
                canvas.sortingOrder = value;
            }
        }

        /// <summary>Whether the window takes input.</summary>
        public bool Enable
        {
            get { return mEnable; }
            set
            {
                mEnable = value;
                GraphicRaycaster raycaster = gameObject.GetComponent<GraphicRaycaster>();
                if (raycaster != null)
                    raycaster.enabled = value;
                Canvas canvas = Canvas;
                if (canvas == null)
                    return;
                foreach (Behaviour b in GetNeedAutoEnableObjList(canvas))
                    if (b != null)
                        b.enabled = value;
            }
        }

        public int DisposeTime
        {
            set { mDisposeTime = value; }
        }

        /// <summary>Puts the window at depth z in front of the UI camera (local z is -z).</summary>
        public void ManualSetZPos(int z)
        {
            Vector3 pos = gameObject.transform.localPosition;
            gameObject.transform.localPosition = new Vector3(pos.x, pos.y, -z);
        }

        /// <summary>Puts the window at the depth of its sorting order, so later windows are nearer.</summary>
        public void AutoSetZPos()
        {
            ManualSetZPos(SortingOrder);
        }

        public static List<Behaviour> GetNeedAutoEnableObjList(Canvas uiCanvas)
        {
            List<Behaviour> list;
            if (uiCanvas == null || !sNeedAutoEnable.TryGetValue(uiCanvas, out list))
                return new List<Behaviour>();
            list.RemoveAll(b => b == null);
            return list;
        }

        /// <summary>Lets the behaviour be switched with the Enable of the window it is in.</summary>
        public static void RegisterNeedAutoEnable(Behaviour needAutoEnableObj)
        {
            Canvas canvas = GetTopParentCanvas(needAutoEnableObj);
            if (canvas == null)
                return;
            List<Behaviour> list;
            if (!sNeedAutoEnable.TryGetValue(canvas, out list))
                sNeedAutoEnable[canvas] = list = new List<Behaviour>();
            if (!list.Contains(needAutoEnableObj))
                list.Add(needAutoEnableObj);
        }

        public static void UnRegisterNeedAutoEnable(Behaviour needAutoEnableObj)
        {
            foreach (List<Behaviour> list in sNeedAutoEnable.Values)
                list.Remove(needAutoEnableObj);
        }

        /// <summary>The outermost Canvas above (or on) the component.</summary>
        public static Canvas GetTopParentCanvas(Behaviour comp)
        {
            if (comp == null)
                return null;
            Canvas[] canvases = comp.GetComponentsInParent<Canvas>(true);
            return canvases.Length > 0 ? canvases[canvases.Length - 1] : null;
        }

        public override void OnShow(object param)
        {
            base.OnShow(param);
            if (mDisposeTimer > 0)
            {
                TimerMod.RemoveTimeactionByID(mDisposeTimer);
                mDisposeTimer = -1;
            }
        }

        public override void OnHide()
        {
            base.OnHide();
            if (mDisposeTime > 0 && mDisposeTimer < 0)
                mDisposeTimer = TimerMod.SetTimeout(() => { mDisposeTimer = -1; Dispose(); }, mDisposeTime, false, false);
        }

        public override void Dispose()
        {
            if (mDisposeTimer > 0)
            {
                TimerMod.RemoveTimeactionByID(mDisposeTimer);
                mDisposeTimer = -1;
            }
            base.Dispose();
            if (onDispose != null)
                onDispose();
        }

        /// <summary>Loads again every picture of the window that was released.</summary>
        public void ReLoadRes()
        {
            foreach (ImageLoader loader in gameObject.GetComponentsInChildren<ImageLoader>(true))
                if (!loader.IsLoaded && !string.IsNullOrEmpty(loader.ImageName))
                    loader.Reload();
        }

        /// <summary>Gives back the window's pictures (to be loaded again by ReLoadRes).</summary>
        public void ReleaseRes()
        {
            ReleaseImage();
        }

        public void ReleaseImage()
        {
            foreach (ImageLoader loader in gameObject.GetComponentsInChildren<ImageLoader>(true))
                loader.Release();
        }

        /// <summary>
        /// Fades the window's CanvasGroup to fValue after fDelay seconds, from its current alpha or
        /// from the other end (1 - fValue). With remoteNChild, child canvases that have their own
        /// group follow the fade. onFinish runs at the end.
        /// </summary>
        public void PlayTweenCGAlpha(float fValue, float fDelay, bool isFromCurColor, bool remoteNChild, bool isIgnoreTimeScale, Action onFinish)
        {
            UIEffectTweenCanvasAlpha tween = gameObject.GetComponent<UIEffectTweenCanvasAlpha>();
            if (tween == null)
                tween = gameObject.AddComponent<UIEffectTweenCanvasAlpha>();
            if (remoteNChild)
                foreach (CanvasGroup group in gameObject.GetComponentsInChildren<CanvasGroup>(true))
                    if (group != tween.CG)
                        group.ignoreParentGroups = false;
            float start = isFromCurColor ? tween.CG.alpha : 1f - fValue;
            tween.mDelay = fDelay;
            tween.mCompleteCallback = onFinish;
            tween.Play(start, fValue, false, false, isIgnoreTimeScale, null);
        }

        public bool IsTweenCGAlphaPlaying()
        {
            UIEffectTweenCanvasAlpha tween = gameObject.GetComponent<UIEffectTweenCanvasAlpha>();
            return tween != null && tween.IsPlaying;
        }

        public float GetCanvasAlpha()
        {
            CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
            return group != null ? group.alpha : 1f;
        }
    }
}
