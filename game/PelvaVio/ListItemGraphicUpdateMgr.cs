/*
 * Keeps a list view's visible children in sync with its layout on each update. It asks the layout
 * for the visible items and compares them with last frame's set to find items to show and items to
 * hide. Next it repositions the items queued for refresh, then toggles visibility. The two frame
 * lists are swapped rather than copied, so last frame's set carries over to the next call.
 * CalcNeedRefreshItems queues the currently shown items so their positions are recomputed on that
 * next call.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PelvaVio
{
    // 处理listview的优化，父节点只做sizefilter，容器节点做listview，容器节点下面只有有效可见的子节点
    class ListItemGraphicUpdateMgr
    {
        List<ListViewLogicItem> mToShow = new List<ListViewLogicItem>();
        List<ListViewLogicItem> mToHide = new List<ListViewLogicItem>();
        List<ListViewLogicItem> mToRefresh = new List<ListViewLogicItem>();

        List<ListViewLogicItem> mThisFrameShow = new List<ListViewLogicItem>();
        List<ListViewLogicItem> mLastFrameShow = new List<ListViewLogicItem>();

        // 需要在下次更新时重新计算位置的item
        List<ListViewLogicItem> mNeedRefreshItems = new List<ListViewLogicItem>();

        public ListItemGraphicUpdateMgr()
        {

        }

        /// <summary>
        /// Queues every item shown last frame except exclude_item, skipping any already queued;
        /// each IndexOf check is a linear scan.
        /// </summary>
        public void CalcNeedRefreshItems(ListViewLogicItem exclude_item)
        {
            for (int i = 0; i < mLastFrameShow.Count; ++i)
            {
                ListViewLogicItem item = mLastFrameShow[i];
                if (item != exclude_item && mNeedRefreshItems.IndexOf(item) < 0) {
                    mNeedRefreshItems.Add(item);
                }
            }
        }

        public void UpdateListItemVisible(IListViewLayout layout, List<ListViewLogicItem> itemlist)
        {
            // 计算基础数据：可见集合
            mThisFrameShow.Clear();
            layout.CalcShowItems(itemlist, ref mThisFrameShow);

            // 计算增减量
            mToShow.Clear();
            mToHide.Clear();
            mToRefresh.Clear();
            Utils.SysUtil.CollectionMinus(mThisFrameShow, mLastFrameShow, ref mToShow);
            Utils.SysUtil.CollectionMinus(mLastFrameShow, mThisFrameShow, ref mToHide);
            // 上次计算中被drag的项在这次计算中还是要被计算
            Utils.SysUtil.CollectionMinus(mNeedRefreshItems, mToShow, ref mToRefresh);
            mNeedRefreshItems.Clear();
            Utils.SysUtil.CollectionMinus(mToRefresh, mToHide, ref mNeedRefreshItems);

            // 更新位置
            for (int i = 0; i < mNeedRefreshItems.Count; i++)
            {
                ListViewLogicItem item = mNeedRefreshItems[i];
                if (!item.IsReleased) item.UpdatePosition();
            }
            mNeedRefreshItems.Clear();

            // 设置可见状态
            for (int i=0;i<mToHide.Count;++i)
            {
                ListViewLogicItem old = mToHide[i];
                old.SetVisible(false);
            }

            for (int i=0;i< mToShow.Count; ++i)
            {
                ListViewLogicItem item = mToShow[i];
                item.SetVisible(true);
            }

            // 记录可见集合
            List<ListViewLogicItem> t = mLastFrameShow; 
            // The old previous-frame list becomes the scratch buffer and is cleared at the start
            // of the next call.
            mLastFrameShow = mThisFrameShow;
            mThisFrameShow = t;
        }
    }
}
