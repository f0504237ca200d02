using System.Collections.Generic;
using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// Places the entries of a GameCommonList in its content (mCurtrans) and tells which part of
    /// the content the viewport shows. Positions run from the content's top-left corner, x to the
    /// right and y downward; min and max of an entry are its span along the scroll axis.
    /// LayoutY scrolls vertically and fills rows, LayoutX scrolls horizontally and fills columns.
    /// Unless the size is fixed, the content is resized to hold the entries.
    /// </summary>
    public abstract class Layout
    {
        protected RectTransform mCurtrans;
        protected RectTransform mViewport;
        /// <summary>The content's position when Refresh was last called.</summary>
        protected Vector2 mAnchoredPosition;
        /// <summary>The scroll position at the last CheckDeltaChange.</summary>
        protected float mLast;
        protected bool isFixedSize;

        public void Init(RectTransform content, RectTransform viewport, bool fixedSize)
        {
            mCurtrans = content;
            mViewport = viewport;
            isFixedSize = fixedSize;
            Refresh();
        }

        /// <summary>Reads the content's current position.</summary>
        public void Refresh()
        {
            mAnchoredPosition = mCurtrans.anchoredPosition;
        }

        public virtual void CalculateAndAdjust(List<ItemData> list, int count, float borderSize, float borderSizeY, bool isVerticalFirst, out float totalsize)
        {
            if (isVerticalFirst)
                CalculateVerticalFirst(list, count, borderSize, borderSizeY, out totalsize);
            else
                CalculateHorizontalFirst(list, count, borderSize, borderSizeY, out totalsize);
        }

        protected abstract void CalculateVerticalFirst(List<ItemData> list, int count, float borderSize, float borderSizeY, out float totalsize);

        protected abstract void CalculateHorizontalFirst(List<ItemData> list, int count, float borderSize, float borderSizeY, out float totalsize);

        /// <summary>The far edge of the shown part along the scroll axis.</summary>
        public abstract float GetMaxViewport();

        /// <summary>The near edge of the shown part along the scroll axis.</summary>
        public abstract float GetMinViewport();

        /// <summary>The viewport's length along the scroll axis.</summary>
        public abstract float GetViewport();

        /// <summary>True when the content moved noticeably since the last call; isScrollEnd when it has (almost) stopped.</summary>
        public abstract bool CheckDeltaChange(out bool isScrollEnd);

        /// <summary>Puts the view of an entry where the layout placed the entry.</summary>
        public abstract void SetAnchoredPosition(ItemUI cur);
    }
}
