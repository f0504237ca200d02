/*
 * Places scrolling-list items along one axis on top of the Layout base. Each subclass fills only
 * the pass for its axis and returns zero from the other. The active pass writes x, y and a
 * min..max span into every ItemData, then resizes the content rect unless isFixedSize is set. The
 * viewport getters turn the scroll offset into a visible range, and CheckDeltaChange reports
 * movement since its previous call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using EngineCore;
using EngineX;

namespace PelvaVio
{
	/// <summary>
	/// 横向滚动容器布局
	/// </summary>
	public class LayoutX : Layout
	{
		public LayoutX()
		{

		}

		public override void CalculateAndAdjust(List<ItemData> list, int count, float borderSize, float borderSizeY, bool isVerticalFirst, out float totalsize)
		{
			base.CalculateAndAdjust(list, count, borderSize, borderSizeY, isVerticalFirst, out totalsize);
		}

		/// <summary>
		/// Fills columns of count items from top to bottom, then moves right, and each column is as
		/// wide as its widest item. For example, with count 2, widths 100, 120 and 80, and
		/// borderSize 10, items 0 and 1 get x 0 and item 2 gets x 130. The final total is 220 - 10
		/// = 210.
		/// </summary>
		protected override void CalculateVerticalFirst(List<ItemData> list, int count, float borderSize, float borderSizeY, out float totalsize)
		{
			float total = 0;
			float start = 0;
			float max = 0;
			for (int i = 0; i < list.Count; i++)
			{
				int currow = 0;
				if (i < count)
					currow = i + 1;
				else currow = i % count + 1;

				var cur = list[i];

				//-------------------------------------size begin

				cur.min = start;

				cur.x = start;
				if (currow == 1)
					cur.y = 0;
				else
				{
					cur.y = list[i - 1].y + list[i - 1].height + borderSizeY;
				}

				max = cur.width > max ? cur.width : max;

				// total is the current column's right edge plus a trailing gap, so earlier items
				// in a column can get a smaller max than later ones.
				total = start + max + borderSize;

				if ((i + 1) % count == 0)
				{
					max = 0;
					start = total;
				}

				cur.max = total;

				//-------------------------------------size end
			}

			total -= borderSize;

			if (!isFixedSize)
				mCurtrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, total);

			totalsize = total;
		}

		protected override void CalculateHorizontalFirst(List<ItemData> list, int count, float borderSize, float borderSizeY, out float totalsize)
		{
			totalsize = 0;
		}

		public override float GetMaxViewport()
		{
			// Content moves left as it scrolls, so the negated x offset is the left edge of the
			// visible range.
			return -mAnchoredPosition.x + mViewport.rect.width;
		}

		public override float GetMinViewport()
		{
			return -mAnchoredPosition.x;
		}

		public override float GetViewport()
		{
			return mViewport.rect.width;
		}

		/// <summary>
		/// Compares against the position stored by the previous call, and isScrollEnd is true when
		/// the move was under 2 units.
		/// </summary>
		public override bool CheckDeltaChange(out bool isScrollEnd)
		{
			float delta = System.Math.Abs(mAnchoredPosition.x - mLast);
			bool changed = delta > GameCommonList.CHECK_DELTA;
			this.mLast = mAnchoredPosition.x;
			isScrollEnd = delta < 2;
			return changed;
		}

		public override void SetAnchoredPosition(ItemUI cur)
		{
			// y is kept as a downward distance, so it is negated for anchoring.
			cur.SetAnchoredPosition(new Vector2(cur.cid.x, -cur.cid.y));
		}
	}

	/// <summary>
	/// 竖向滚动容器布局
	/// </summary>
	public class LayoutY : Layout
	{
		public LayoutY()
		{

		}

		public override void CalculateAndAdjust(List<ItemData> list, int count, float borderSize, float borderSizeY, bool isVerticalFirst, out float totalsize)
		{
			base.CalculateAndAdjust(list, count, borderSize, borderSizeY, isVerticalFirst, out totalsize);
		}

		protected override void CalculateVerticalFirst(List<ItemData> list, int count, float borderSize, float borderSizeY, out float totalsize)
		{
			totalsize = 0;
		}

		/// <summary>
		/// Mirrors LayoutX with the axes swapped: rows of count items run left to right and stack
		/// downward, and each row is as tall as its tallest item.
		/// </summary>
		protected override void CalculateHorizontalFirst(List<ItemData> list, int count, float borderSize, float borderSizeY, out float totalsize)
		{
			float total = 0;
			float start = 0;
			float max = 0;
			for (int i = 0; i < list.Count; i++)
			{
				int currow = 0;
				if (i < count)
					currow = i + 1;
				else currow = i % count + 1;

				var cur = list[i];

				//-------------------------------------size begin

				cur.min = start;

				cur.y = start;
				if (currow == 1)
					cur.x = 0;
				else
				{
					cur.x = list[i - 1].x + list[i - 1].width + borderSize;
				}

				max = cur.height > max ? cur.height : max;

				total = start + max + borderSizeY;

				if ((i + 1) % count == 0)
				{
					max = 0;
					start = total;
				}

				cur.max = total;

				//-------------------------------------size end
			}

			total -= borderSizeY;

			if (!isFixedSize)
				mCurtrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, total);

			totalsize = total;
		}

		public override float GetMaxViewport()
		{
			// Content moves up as the list scrolls down, so the positive y offset is the top of
			// the visible range.
			return mAnchoredPosition.y + mViewport.rect.height;
		}

		public override float GetMinViewport()
		{
			return mAnchoredPosition.y;
		}

		public override float GetViewport()
		{
			return mViewport.rect.height;
		}

		public override bool CheckDeltaChange(out bool isScrollEnd)
		{
			float delta = System.Math.Abs(mAnchoredPosition.y - mLast);
			bool changed = delta > GameCommonList.CHECK_DELTA;
			this.mLast = mAnchoredPosition.y;
			isScrollEnd = delta < 2;
			return changed;
		}

		public override void SetAnchoredPosition(ItemUI cur)
		{
			cur.SetAnchoredPosition(new Vector2(cur.cid.x, -cur.cid.y));
		}
	}
}
