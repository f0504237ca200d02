/*
 * Defines the contract a list view layout implements (orientation, placing children, picking the
 * visible items, reading and moving the scroll offset), plus static helpers that map that offset
 * onto a content container's RectTransform. DocSize is the scrollable length along the layout
 * axis, DocPosition is the current offset, and CalcViewPort turns that offset into a range widened
 * by one viewport length on each side.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PelvaVio
{
    // ListView那样的都是先计算pivot再计算坐标，但是在布局容器里面，布局先是算出一个包围盒，然后重新计算pivot，可以这样，内部使用的局部坐标原点还是内容的左上角，只是计算出的docsize和docpos每次可能不断变化，因为锚点一直在改变
    abstract class IListViewLayout
    {
        public abstract bool IsVert { get; }

        // 按布局方向计算子节点的坐标
        public abstract void DoLayout(List<ListViewLogicItem> items);

        public abstract void DoLayoutAppend(List<ListViewLogicItem> items);

        public abstract void CalcShowItems(List<ListViewLogicItem> items, ref List<ListViewLogicItem> visible_items);

        public abstract float GetDocSize();

        public abstract float GetDocPosition();

        public abstract void SetDocPosition(float pos);

        /// <summary>
        /// Scrollable length is how far the container exceeds the viewport along the axis, clamped
        /// to zero when the content fits; e.g. container height 1000 and viewport height 400 give
        /// 600.
        /// </summary>
        public static float GetDocSize(Transform container_trans, Transform vp_trans, bool is_vert)
        {
            // 更新container边界盒
            Rect container_rt = container_trans.GetComponent<RectTransform>().rect;

            // 更新viewport边界盒
            Rect vp_rt = vp_trans.GetComponent<RectTransform>().rect;

            if (is_vert)
            {
                float docsize = container_rt.height - vp_rt.height;
                docsize = docsize > 0 ? docsize : 0;
                return docsize;
            }
            else
            {
                float docsize = container_rt.width - vp_rt.width;
                docsize = docsize > 0 ? docsize : 0;
                return docsize;
            }
        }

        /// <summary>
        /// The vertical offset is anchoredPosition.y unchanged, while the horizontal one is negated
        /// so moving the container left gives a growing positive offset; SetDocPosition applies the
        /// same signs, so the two round-trip.
        /// </summary>
        public static float GetDocPosition(Transform container_trans, bool is_vert)
        {
            Vector2 b = container_trans.GetComponent<RectTransform>().anchoredPosition;

            if (is_vert)
            {
                return b.y;
            }
            else {
                return -b.x;
            }
        }

        public static void SetDocPosition(Transform container_trans, float pos, bool is_vert)
        {
            RectTransform rt = container_trans.GetComponent<RectTransform>();
            Vector2 p = rt.anchoredPosition;

            if (is_vert)
            {
                p.y = pos;
                // 设置container的坐标 = pos;
            }
            else
            {
                p.x = -pos;
                //就是 设置container的坐标 = -pos;
            }

            rt.anchoredPosition = p;
        }

        /// <summary>
        /// Writes the range into vp: vertically as (upper, lower) in negative y, horizontally as
        /// (left, right) in non-negative x, each stretched part_of_size viewport lengths past the
        /// visible window.
        /// </summary>
        public static void CalcViewPort(Transform container_trans, Transform vp_trans, bool is_vert, ref Vector2 vp)
        {
            RectTransform rt = container_trans.GetComponent<RectTransform>();
            // 更新container边界盒
            Rect container_rt = container_trans.GetComponent<RectTransform>().rect;

            // 更新viewport边界盒
            Rect vp_rt = vp_trans.GetComponent<RectTransform>().rect;

            Vector2 p = rt.anchoredPosition;

            // 视口边界向文档延伸 形成视口扩大范围

            float part_of_size = 1.0f;
            if (is_vert)
            {
                float vp_size = vp_rt.size.y;
                float docpos = p.y;

                // Example: anchoredPosition.y 300 and viewport height 200 give docpos -300, up
                // -100 and down -700, so vp is (-100, -700).
                docpos = -docpos;

                float down = docpos - vp_size;
                float up = docpos + vp_size * part_of_size;

                // Keeps the upper bound from rising above the content's top edge at y 0.
                if (up > 0) up = 0;
                down = down - vp_size * part_of_size;

                vp.x = up;
                vp.y = down;
            }
            else
            {
                float vp_size = vp_rt.size.x;
                float docpos = p.x;

                docpos = -docpos;

                // 视口左边界和右边界 向两边延伸 形成扩大范围
                float right = docpos + vp_size;
                float left = docpos - vp_size * part_of_size;

                // Clamps at the content's start; e.g. anchoredPosition.x -300 with width 200 gives
                // left 100 and right 700.
                if (left < 0) left = 0;
                right = right + vp_size * part_of_size;

                vp.x = left;
                vp.y = right;
            }
        }
    }
}
