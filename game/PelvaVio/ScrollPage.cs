using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace PelvaVio
{
    /// <summary>
    /// Turns a ScrollRect into pages: each active child of its content is one page. After a drag
    /// the view glides to the nearest page; SetTarget glides to a page or a normalized position,
    /// SetTargetPageIndex jumps to a page (on the next frames, until the content's layout lets the
    /// view get there). Page 0 is the left (or top) end.
    /// </summary>
    [RequireComponent(typeof(ScrollRect))]
    public class ScrollPage : MonoBehaviour, IBeginDragHandler, IEndDragHandler
    {
        public float smoothing = 8f;

        ScrollRect mRect;
        float mTarget;
        bool mMoving;
        bool mJump;

        ScrollRect Rect { get { return mRect != null ? mRect : (mRect = GetComponent<ScrollRect>()); } }

        int PageCount
        {
            get
            {
                int n = 0;
                Transform content = Rect.content;
                if (content != null)
                    for (int i = 0; i < content.childCount; i++)
                        if (content.GetChild(i).gameObject.activeSelf) n++;
                return n;
            }
        }

        bool Vertical { get { return Rect.vertical && !Rect.horizontal; } }

        /// <summary>The scroll position from the start (0) to the end (1) along the paging axis.</summary>
        float Position
        {
            get { Vector2 p = Rect.normalizedPosition; return Vertical ? 1f - p.y : p.x; }
            set
            {
                Vector2 p = Rect.normalizedPosition;
                if (Vertical) p.y = 1f - value; else p.x = value;
                Rect.normalizedPosition = p;
            }
        }

        float PagePosition(int index)
        {
            int n = PageCount;
            return n > 1 ? Mathf.Clamp01((float)index / (n - 1)) : 0f;
        }

        public void SetTargetPageIndex(int index)
        {
            Rect.StopMovement();
            mTarget = PagePosition(index);
            mMoving = mJump = true;
        }

        public void SetTarget(int index)
        {
            SetTarget(PagePosition(index));
        }

        public void SetTarget(float value)
        {
            Rect.StopMovement();
            mTarget = Mathf.Clamp01(value);
            mMoving = true;
            mJump = false;
        }

        void Update()
        {
            if (!mMoving)
                return;
            float pos = mJump ? mTarget : Mathf.Lerp(Position, mTarget, Mathf.Clamp01(Time.unscaledDeltaTime * smoothing));
            if (!mJump && Mathf.Abs(pos - mTarget) < 0.001f)
            {
                pos = mTarget;
                mMoving = false;
            }
            Position = pos;
            if (mJump && Mathf.Abs(Position - mTarget) < 0.001f)
                mMoving = mJump = false;
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            mMoving = mJump = false;
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            int n = PageCount;
            if (n > 1)
                SetTarget(Mathf.RoundToInt(Position * (n - 1)));
        }
    }
}
