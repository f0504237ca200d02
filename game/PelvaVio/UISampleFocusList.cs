/*
 * Adds focus tracking to a scroll list: as the container scrolls, it works out which item sits at
 * the focus point and reports it to a handler, offset by a base index. Once the user releases a
 * drag and the scroll slows to 30 units per second or less, a per-frame update eases the container
 * onto the focused item and sends a single near-stop event. SetFocusItemIndex must be called to
 * install the handlers and hook the scroll listener, since nothing is reported before that. With
 * UseDragFocus on, starting a drag tweens the list one item forward or back instead of scrolling
 * freely.
 */
using System;
using UnityEngine;
using CALTATRA;
using GameBase.Debugger;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

namespace PelvaVio
{
    public class UISampleFocusList : UISampleList
    {
        public UISampleFocusList()
            : base()
        {

        }

        const string TEMPLATE = "Template";

        Action<int> OnFocusedItemChanged;
        Action OnListNearStopMove;
        private int mFocusItemBase = 0;
        bool mIsDraging = false;
        float mFocusedItemCenterY = 0f;
        float mFocusedItemCenterX = 0f;

        int mLastMovedItemCount = -1;

        int mTimerID = -1;
        bool mNeedAutoCenter = true;
        bool mNeedSendNearStopEvent = false;
        float mStopSpeed = 150f;

        /// <summary>
        /// A very low deceleration rate makes inertial scrolling die out quickly, and the drag
        /// listener supplies the per-frame DoUpdate tick.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();
            mScrollRect.decelerationRate = 0.02f;
            ScrollDragEventListener evtListener = ScrollDragEventListener.Get(gameObject);
            evtListener.mUpdateDelegate = new ScrollDragEventListener.FloatDelegate(DoUpdate);

            AddDragStartCallBack2(OnDragStart);
            AddDragEndCallBack2(OnDragEnd);
        }

        bool mUseDragFocus = false;
        public bool UseDragFocus
        {
            get { return mUseDragFocus; }
            set { mUseDragFocus = value; }
        }
        /// <summary>
        /// Pausing auto-centering while the finger is down keeps DoUpdate from fighting the drag.
        /// </summary>
        void OnDragStart(GameObject go, PointerEventData pdata)
        {
            Vector2 position = pdata.delta;
            mNeedAutoCenter = false;

            if (!mUseDragFocus)
                return;

            // The focused index is the item whose slot contains the point half an item past the
            // scroll offset. For example, with 100-high items and a y offset of 160, (160 + 50) /
            // 100 floors to 2.
            float val = mIsVertList ? mContainerTrans.anchoredPosition.y + mItemSize.y / 2f : -mContainerTrans.anchoredPosition.x + mItemSize.x / 2f;
            int index = Mathf.FloorToInt(val / (mIsVertList ? mItemSize.y : mItemSize.x));

            if (index < 0)
                index = 0;

            // Dragging left or up moves to the next item, otherwise to the previous one.
            if (!mIsVertList)
            {
                if (position.x < 0f)
                {
                   DragMovePanelToItem(index+1);
                }
                else
                {
                    DragMovePanelToItem(index-1);
                }
            }
            else
            {
                if (position.y > 0f)
                {
                    DragMovePanelToItem(index + 1);
                }
                else
                {
                    DragMovePanelToItem(index - 1);
                }
            }
        }

        void OnDragEnd(GameObject go, PointerEventData dta)
        {
            mNeedAutoCenter = true;
        }

        public void SetStopSpeed(float s)
        {
            mStopSpeed = s;
        }

        /// <summary>
        /// Out-of-range targets are ignored. With 10 items and 4 in view, only indexes 0 to 6 are
        /// accepted, and nothing moves if every item fits in the view.
        /// </summary>
        public virtual void DragMovePanelToItem(int itemIndex)
        {
            int itemCount = mSortedItemList.Count;
            if (itemCount <= mMaxItemCountInView)
                return;
            if (itemIndex < 0)
                return;
            if (itemIndex > itemCount - mMaxItemCountInView)
                return;
            
            // Inertia is stopped first so the tween and the ScrollRect do not move the container
            // at the same time; the tween runs for 0.6 seconds.
            mScrollRect.StopMovement();
            if (mIsVertList)
            {

                Vector3 pos = mContainerTrans.localPosition;
                pos.y = mItemSize.y * itemIndex;
                TweenPosition tw = UITweener.Begin<TweenPosition>(mContainerTrans.gameObject, 0.6f);
                tw.from = mContainerTrans.localPosition;
                tw.to = pos;
                tw.SetOnFinishedOneShot(OnDragMoveTweenFinished);
            }
            else
            {
                Vector3 pos = mContainerTrans.localPosition;
                pos.x = -mItemSize.x * itemIndex;

                TweenPosition tw = UITweener.Begin<TweenPosition>(mContainerTrans.gameObject, 0.6f);
                tw.from = mContainerTrans.localPosition;
                tw.to = pos;
                tw.SetOnFinishedOneShot(OnDragMoveTweenFinished);
            }
        }

        /// <summary>
        /// The near-stop event is sent directly here, because a tweened move never goes through
        /// DoUpdate's slow-down check.
        /// </summary>
        void OnDragMoveTweenFinished()
        {
            mScrollRect.StopMovement();
            if(OnListNearStopMove != null)
            {
                OnListNearStopMove();
            }
        }

        /// <summary>
        /// Uses the same half-item rounding as OnDragStart. Work is done only when the focused
        /// index differs from the last one, so continuous scrolling reports each item once.
        /// </summary>
        void OnSrollRectValueChanged()
        {
            if(mIsVertList)
            {
                float val = mContainerTrans.anchoredPosition.y + mItemSize.y / 2f;
                int index = Mathf.FloorToInt(val / mItemSize.y);
                if (index < 0)
                    index = 0;
                if (index != mLastMovedItemCount)
                {
                    // When auto-centering is allowed and the scroll is already slower than the
                    // stop speed (150 by default), inertia is cut so that DoUpdate can take over
                    // and snap.
                    if(mNeedAutoCenter)
                    {
                        if(Mathf.Abs(mScrollRect.velocity.y) < mStopSpeed)
                        {
                            mScrollRect.StopMovement();
                        }
                    }

                    DoOnFocusedItemChanged(index + mFocusItemBase);

                    mLastMovedItemCount = index;
                    // The snap target is the offset that puts this item at the focus point, for
                    // example 200 for index 2 with 100-high items.
                    mFocusedItemCenterY = mItemSize.y * index;
                    mNeedSendNearStopEvent = true;
                }
            }
            else
            {
                float val = -mContainerTrans.anchoredPosition.x + mItemSize.x / 2f;
                int index = Mathf.FloorToInt(val / mItemSize.x);
                if (index < 0)
                    index = 0;
                if (index != mLastMovedItemCount)
                {
                    if (mNeedAutoCenter)
                    {
                        if (Mathf.Abs(mScrollRect.velocity.x) < mStopSpeed)
                        {
                            mScrollRect.StopMovement();
                        }
                    }
                    DoOnFocusedItemChanged(index + mFocusItemBase);

                    mLastMovedItemCount = index;
                    mFocusedItemCenterX = mItemSize.x * index;
                    mNeedSendNearStopEvent = true;
                }
            }
        }

        void DoOnFocusedItemChanged(int index)
        {
            if(OnFocusedItemChanged != null)
            {
                OnFocusedItemChanged(index);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            OnFocusedItemChanged = null;
            OnListNearStopMove = null;
        }

        /// <summary>
        /// Installs the handlers, sets the base added to every reported index, and subscribes to
        /// scroll changes.
        /// </summary>
        public void SetFocusItemIndex(int index, Action<int> handler, Action handler2)
        {
            OnFocusedItemChanged = handler;
            OnListNearStopMove = handler2;
            mFocusItemBase = index;
            mScrollRect.onValueChanged.AddListener((Vector2 a) => {OnSrollRectValueChanged(); } );
        }

        /// <summary>
        /// Clearing the last index forces the recomputation to report the focused item even if it
        /// is unchanged.
        /// </summary>
        public override void MovePanelByItemCount(int count)
        {
            base.MovePanelByItemCount(count);
            mLastMovedItemCount = -1;
            OnSrollRectValueChanged();
        }

		/// <summary>
		/// Auto-centering stays off after showing until a drag ends, so opening the list does not
		/// snap it, but the current focus is still reported.
		/// </summary>
		public override void OnShow (object param)
		{
			base.OnShow (param);
			mLastMovedItemCount = -1;
            mNeedAutoCenter = false;
			OnSrollRectValueChanged ();
		}

        /// <summary>
        /// Horizontal lists scroll with negative x, so the offset is negated before the easing and
        /// the comparison, then negated back.
        /// </summary>
        void DoUpdate(float dt)
        {
            if (mIsVertList)
            {
                if (mNeedAutoCenter)
                {
                    // The near-stop event is sent at most once per focus change, when speed first
                    // drops to 30 or below.
                    if (Mathf.Abs(mScrollRect.velocity.y) <= 30f)
                    {
                        if(mNeedSendNearStopEvent)
                        {
                            mNeedSendNearStopEvent = false;
                            if(OnListNearStopMove != null)
                            {
                                OnListNearStopMove();
                            }
                        }

                        Vector2 vec = mContainerTrans.anchoredPosition;
                        // t is 10 times the frame time, which is about 0.17 at 60 frames per
                        // second, and SmoothStep clamps it to 1; centering ends within 0.01 units
                        // of the target.
                        vec.y = Mathf.SmoothStep(vec.y, mFocusedItemCenterY, 10f * dt);
                        mContainerTrans.anchoredPosition = vec;
                        if (Mathf.Abs(vec.y - mFocusedItemCenterY) < 0.01f)
                        {
                            mNeedAutoCenter = false;
                        }
                    }
                }
            }
            else
            {
                if (mNeedAutoCenter)
                {
                    if (Mathf.Abs(mScrollRect.velocity.x) <= 30f)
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
                        float val = -vec.x;
                        val = Mathf.SmoothStep(val, mFocusedItemCenterX, 10f * dt);
                        vec.x = -val;
                        mContainerTrans.anchoredPosition = vec;
                        if (Mathf.Abs(val - mFocusedItemCenterX) < 0.01f)
                        {
                            mNeedAutoCenter = false;
                        }
                    }
                }
            }
        }
    }
}
