/*
 * A vertical-only version of focus tracking for a loop list: each scroll change maps the
 * container's y offset to a focused item index, reports it with a base index added, and records
 * that item's offset as the snap target. After a drag ends and vertical speed falls to 30 or
 * below, a per-frame update sends one near-stop event and lerps the container onto the target.
 * SetFocusItemIndex installs the handlers and hooks the scroll listener.
 */
using System;
using UnityEngine;
using CALTATRA;
using GameBase.Debugger;
using UnityEngine.UI;
using UnityEngine.Events;

namespace PelvaVio
{
    public class UISampleFocusLoopList : UISampleLoopList
    {
        public UISampleFocusLoopList()
            : base()
        {

        }

        const string TEMPLATE = "Template";

        Action<int> OnFocusedItemChanged;
        Action OnListNearStopMove;
        private int mFocusItemBase = 0;
        bool mIsDraging = false;
        float mFocusedItemCenterY = 0f;

        int mLastMovedItemCount = -1;

        int mTimerID = -1;
        bool mNeedAutoCenter = true;
        bool mNeedSendNearStopEvent = false;
        float mStopSpeed = 150f;

        protected override void OnInit()
        {
            base.OnInit();
            mScrollRect.decelerationRate = 0.02f;
            ScrollDragEventListener evtListener = ScrollDragEventListener.Get(gameObject);
            evtListener.mUpdateDelegate = new ScrollDragEventListener.FloatDelegate(DoUpdate);

            // Auto-centering is turned off on drag start and on again on drag end, so snapping
            // happens only after release.
            AddDragStartCallBack(OnDragStart);
            AddDragEndCallBack(OnDragEnd);
        }

        void OnDragStart(GameObject go, Vector2 delta)
        {
            mNeedAutoCenter = false;
        }

        void OnDragEnd(GameObject go, Vector2 delta)
        {
            mNeedAutoCenter = true;
        }

        public void SetStopSpeed(float s)
        {
            mStopSpeed = s;
        }
        /// <summary>
        /// The base loop-list handling runs first, then the focused index is taken by rounding
        /// offset plus half an item down to item units.
        /// </summary>
        public override void OnSrollRectValueChanged()
        {
            base.OnSrollRectValueChanged();
            float val = mContainerTrans.anchoredPosition.y + mItemSize.y / 2f;
            int index = Mathf.FloorToInt(val / mItemSize.y);
            if (index < 0)
                index = 0;
            if (index != mLastMovedItemCount)
            {
                if (mNeedAutoCenter)
                {
                    // Inertia is cut below the stop speed so the per-frame snap can take over.
                    if (Mathf.Abs(mScrollRect.velocity.y) < mStopSpeed)
                    {
                        mScrollRect.StopMovement();
                    }
                }

                DoOnFocusedItemChanged(index + mFocusItemBase);

                mLastMovedItemCount = index;
                mFocusedItemCenterY = mItemSize.y * index;
                mNeedSendNearStopEvent = true;
            }

        }

        void DoOnFocusedItemChanged(int index)
        {
            if (OnFocusedItemChanged != null)
            {
                OnFocusedItemChanged(index);
            }
        }

        public void SetFocusItemIndex(int index, Action<int> handler, Action handler2)
        {
            OnFocusedItemChanged = handler;
            OnListNearStopMove = handler2;
            mFocusItemBase = index;
            mScrollRect.onValueChanged.AddListener((Vector2 a) => { OnSrollRectValueChanged(); });
        }

        public override void MovePanelByItemCount(int count)
        {
            base.MovePanelByItemCount(count);
            mLastMovedItemCount = -1;
            OnSrollRectValueChanged();
        }

        public override void OnShow(object param)
        {
            base.OnShow(param);
            // The last index is cleared so the current focus is reported again, and snapping waits
            // for the next drag release.
            mLastMovedItemCount = -1;
            mNeedAutoCenter = false;
            OnSrollRectValueChanged();
        }

        void DoUpdate(float dt)
        {
            if (mNeedAutoCenter)
            {
                if (Mathf.Abs(mScrollRect.velocity.y) <= 30f)
                {
                    if (mNeedSendNearStopEvent)
                    {
                        mNeedSendNearStopEvent = false;
                        if (OnListNearStopMove != null)
                        {
                            OnListNearStopMove();
                        }
                    }

                    Vector2 vec = mContainerTrans.anchoredPosition;
                    // Lerp moves a fixed fraction of the remaining distance each frame, about 17%
                    // at 60 frames per second, so it slows down as it nears the target.
                    vec.y = Mathf.Lerp(vec.y, mFocusedItemCenterY, 10f * dt);
                    mContainerTrans.anchoredPosition = vec;
                    if (Mathf.Abs(vec.y - mFocusedItemCenterY) < 0.01f)
                    {
                        mNeedAutoCenter = false;
                    }
                }
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
