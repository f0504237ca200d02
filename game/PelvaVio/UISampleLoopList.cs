/*
 * Vertical recycling list: a fixed number of item objects are cloned from a named template under
 * the "Template" child, and scrolling moves those objects to new rows instead of creating more.
 * InitListView must follow OnInit. It sizes the content for every row, creates and places the
 * items, calls the created callback for each, and subscribes to the parent ScrollRect. On each
 * scroll event the handler derives the top row from the content's anchored y. When the top or
 * bottom row moves by one or two, it moves that many items from one end of mItemList to the other;
 * otherwise it renumbers all of them. Each renumbered item is reported through the index callback
 * as its id and new row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CALTATRA;

namespace PelvaVio
{
    public class UISampleLoopList : GameUIComponent
    {
        private const string TEMPLATE = "Template";

        /// <summary>
        /// The scroll handler treats mItemList[0] as the top row and the last entry as the bottom
        /// row, and it keeps that order whenever it moves items.
        /// </summary>
        protected List<UISampleLoopListItem> mItemList = new List<UISampleLoopListItem>();
        protected Transform mTplRoot;
        /// <summary>
        /// Children of the template root; FindTemplate searches them by name.
        /// </summary>
        protected GameObject[] mTplList;
        protected RectTransform mContainerTrans;
        protected int mItemIDSeed;
        // 是否是垂直列表
        protected bool mIsVertList = true;
        // 垂直列表一行显示几个Item，水平列表一列显示几个Item
        protected int mItemCountOneLine = 1;
        // 子项大小
        protected Vector2 mItemSize = Vector2.zero;
        /// <summary>
        /// Taken from the container's parent; InitListView reads its height and subscribes to its
        /// onValueChanged.
        /// </summary>
        protected ScrollRect mScrollRect;

        // 列表的item总数
        private int mItemTotalCount;
        // 实际创建的Item数量
        private int mRealCreateItemCount;
        // 一个窗口内最多可以看到多少个Item
        private int mMaxVisibleItemCount = 0;
        // 实际的表头Item Index
        private int mMaxRealHeadIndex = 0;
        // 上次表头Item Index
        private int mLastHeadItemIndex = -1;
        // ScrollView的高度
        private float mScrollViewHeight;
        // Content的高度
        private float mContentHeight;
        // 最大锚点Y坐标
        private float mMaxAnchorY = 0;
        // 记录上一次锚点Y坐标
        private float mLastPosY = -1;

        // Item 创建时候的回调函数
        private Action<UISampleLoopListItem> mOnItemCreated;
        // Item Index变化时候的回调函数
        private Action<int, int> mOnItemIndexUpdated;

        protected override void OnInit()
        {
            base.OnInit();
            mContainerTrans = gameObject.GetComponent<RectTransform>();
            // The UIListComponent on the same object supplies direction and item size;
            // mItemCountOneLine is not set from it and stays 1.
            var ctrl = GetComponent<UIListComponent>();
            mIsVertList = ctrl.IsVert;
            mItemSize = ctrl.ItemSize;
            // get template root
            if (mContainerTrans.childCount > 0)
            {
                // Only the first child is examined. It becomes the template root only if its name
                // is "Template", and it is then hidden so the templates never render.
                var transChild = mContainerTrans.GetChild(0);
                if (transChild != null)
                {
                    if (transChild.name == TEMPLATE)
                    {
                        mTplRoot = transChild;
                        transChild.gameObject.SetActive(false);
                        BuildTemplate();
                    }
                }
            }
            // 获取滚动窗口
            var ScrollViewTrans = mContainerTrans.parent;
            mScrollRect = ScrollViewTrans.GetComponent<ScrollRect>();
        }

        public override void OnShow(object param)
        {
            base.OnShow(param);
            // Resetting both values to -1 makes the next scroll event recompute the head instead
            // of returning early as unchanged.
            mLastHeadItemIndex = -1;
            mLastPosY = -1;
            ResetPanelPos();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        protected void BuildTemplate()
        {
            List<GameObject> tempTpl = new List<GameObject>();
            for (int i = 0; i < mTplRoot.childCount; i++)
            {
                var child = mTplRoot.GetChild(i);
                tempTpl.Add(child.gameObject);
            }
            mTplList = tempTpl.ToArray();
        }

        protected GameObject FindTemplate(string tplname)
        {
            // Returns the first template whose name matches exactly, or null.
            for (int i = 0; i < mTplList.Length; ++i)
            {
                GameObject tplObj = mTplList[i];
                if (tplObj.name == tplname)
                    return tplObj;
            }
            return null;
        }

        private UISampleLoopListItem CreateItem(string tplName, int id)
        {
            // An unknown template name returns null and creates nothing.
            GameObject tpl = FindTemplate(tplName);
            if (null == tpl)
                return null;

            var item = new UISampleLoopListItem();
            var go = CALTATRATools.AddChild(gameObject, tpl);
            // InitListView passes ids from 1, so id 1 becomes row 0. The object is named after the
            // template and id, e.g. "Row_3" for template "Row" and id 3.
            go.name = tplName + "_" + id;
            item.Init(go);
            item.templateName = tplName;
            item.itemId = id;
            item.itemIndex = id - 1;
            mItemList.Add(item);
            return item;
        }

        // 移动Item位置
        private void ResetItemPos(UISampleLoopListItem item)
        {
            int Index = item.itemIndex;
            float posX = 0;
            float posY = 0;
            // Rows stack downward from the container origin: row 4 with item height 80 sits at y =
            // -320. Items in a horizontal list all stay at 0, 0.
            if (mIsVertList)
            {
                posY = -Index * mItemSize.y;
                posX = 0;
            }
            item.gameObject.transform.localPosition = new Vector3(posX, posY, 0);
        }

        // 更新Item内容
        void UpdateItemContent(UISampleLoopListItem item)
        {
            // The id stays fixed for a reused object, while the index tells the caller which data
            // row it now shows.
            if (mOnItemIndexUpdated != null)
            {
                mOnItemIndexUpdated(item.itemId, item.itemIndex);
            }
        }

        // ScrollView滚动的时候调用
        public virtual void OnSrollRectValueChanged()
        {
            // 滚动方向
            bool bScrollDown = mContainerTrans.anchoredPosition.y > mLastPosY;
            // A larger y than last time means the content moved up, toward later rows. The first
            // event after init or OnShow compares against -1, so it counts as downward.
            mLastPosY = mContainerTrans.anchoredPosition.y;

            // 滚动距离
            float scrollValue = Mathf.Clamp(mContainerTrans.anchoredPosition.y, 0, mMaxAnchorY);
           
            if (bScrollDown)
            {
                // 获得表头Item的序号
                int realHeadIndex = Mathf.FloorToInt(scrollValue / mItemSize.y);
                // Scroll 250 with item height 80 gives head 3. The cap keeps every created row
                // within the list: with 100 items and 8 created rows, the head is at most 92.
                if (realHeadIndex >= mMaxRealHeadIndex)
                {
                    realHeadIndex = mMaxRealHeadIndex;
                }
                // 如果表头Item没有变化，则什么也不做
                if (mLastHeadItemIndex == realHeadIndex)
                {
                    return;
                }
                // 记录表头item索引
                mLastHeadItemIndex = realHeadIndex;

                int realVisibleHeadIndex = realHeadIndex;
                // 可视的item
                int itemCount = mItemList.Count;
                // 如果滚动很慢，每次只向下滚动不超过2格，则使用移动item的方式
                int deltaCount = realVisibleHeadIndex - mItemList[0].itemIndex;
                // deltaCount is how far the new head is past the current top item: head 5 with top
                // item at row 3 gives 2, so two items are moved. A negative value or one above 2
                // renumbers everything.
                if (deltaCount == 0)
                {
                    return;
                }
                else if (deltaCount > 0 && deltaCount <= 2)
                {
                    // 健壮性检查
                    for (int i = 1; i < itemCount; ++i)
                    {
                        UISampleLoopListItem item = mItemList[i];
                        // Items must be consecutive rows starting at the old head, so item i must
                        // be row oldHead + i. Any gap renumbers all items from the new head
                        // instead.
                        if (item.itemIndex != (i + realVisibleHeadIndex - deltaCount))
                        {
                            ReflushAllCreatedItem(realVisibleHeadIndex);
                            return;
                        }
                    }
                    // 重新调整列表，并重置Content
                    for (int i = 1; i <= deltaCount; ++i)
                    {
                        UISampleLoopListItem firstItem = mItemList[0];
                        // The top item jumps past the bottom: with 8 items, row 3 becomes row 11,
                        // and moving it to the end keeps the list in row order.
                        firstItem.itemIndex = (firstItem.itemIndex + itemCount);
                        mItemList.RemoveAt(0);
                        mItemList.Add(firstItem);
                        ResetItemPos(firstItem);
                        // 更新Item内容
                        UpdateItemContent(firstItem);
                    }
                }
                else
                {
                    // 直接刷新
                    ReflushAllCreatedItem(realVisibleHeadIndex);
                }
            }
            else
            {
                // 获得表头Item的序号
                int realHeadIndex = Mathf.FloorToInt(scrollValue / mItemSize.y);
                // Upward scrolling caps the head at the total minus the rows that fit in the view,
                // e.g. 94 for 100 items with 6 visible.
                if (realHeadIndex >= mItemTotalCount - mMaxVisibleItemCount)
                {
                    realHeadIndex = mItemTotalCount - mMaxVisibleItemCount;
                }
                // 如果表头Item没有变化，则什么也不做
                if (mLastHeadItemIndex == realHeadIndex)
                {
                    return; 
                }
                // 记录表头item索引
                mLastHeadItemIndex = realHeadIndex;

                // 底部的距离
                float bottomOffset = mContentHeight - mScrollViewHeight - scrollValue;
                // 数到底部的Item个数
                int offsetY = Mathf.FloorToInt(bottomOffset / mItemSize.y);
                // 数到底部的item的序号
                int realVisibleBottomIndex = mItemTotalCount - offsetY - 1;
                
                // 可视的item
                int itemCount = mItemList.Count;          
                // 如果滚动很慢，每次只向上滚动不超过2格，则使用移动item的方式
                int deltaCount = mItemList[itemCount - 1].itemIndex - realVisibleBottomIndex;
                // The bottom row is counted from the end. With content 8000, view 480, scroll 2000
                // and item height 80, the distance left is 5520, or 69 rows, so the bottom visible
                // row is 100 - 69 - 1 = 30. deltaCount is how far the last item sits below that
                // row.
                if (deltaCount == 0)
                {
                    return;
                }
                else if (deltaCount > 0 && deltaCount <= 2)
                {
                    // 健壮性检查
                    for (int i = 1; i < itemCount; ++i)
                    {
                        UISampleLoopListItem item = mItemList[itemCount - i - 1];
                        // The i-th item before the last must be row oldBottom - i, where oldBottom
                        // is realVisibleBottomIndex + deltaCount. On a mismatch, all items are
                        // renumbered so the last one lands on the new bottom row, with the first
                        // row clamped at 0.
                        if (item.itemIndex != (realVisibleBottomIndex + deltaCount - i))
                        {
                            // 直接刷新
                            ReflushAllCreatedItem(Mathf.Max(0, realVisibleBottomIndex - itemCount + 1));
                            return;
                        }
                    }
                    for (int i = 1; i <= deltaCount; ++i)
                    {
                        UISampleLoopListItem lastItem = mItemList[itemCount - 1];
                        // The bottom item jumps above the top: with 8 items, row 11 becomes row 3,
                        // and inserting it at the front keeps the order.
                        lastItem.itemIndex = (lastItem.itemIndex - itemCount);
                        mItemList.RemoveAt(itemCount - 1);
                        mItemList.Insert(0, lastItem);
                        ResetItemPos(lastItem);
                        // 更新Item内容
                        UpdateItemContent(lastItem);
                    }
                }
                else
                {
                    // 直接刷新
                    ReflushAllCreatedItem(Mathf.Max(0, realVisibleBottomIndex - itemCount + 1));
                }
            }
        }

        // 刷新创建的Item
        private void ReflushAllCreatedItem()
        {
            // 滚动距离
            float scrollValue = Mathf.Clamp(mContainerTrans.anchoredPosition.y, 0, mMaxAnchorY);
            // 获得表头Item的序号
            int realHeadIndex = Mathf.FloorToInt(scrollValue / mItemSize.y);
            // Derives the head from the current scroll position, with the same cap as upward
            // scrolling, then renumbers every item from it.
            if (realHeadIndex >= mItemTotalCount - mMaxVisibleItemCount)
            {
                realHeadIndex = mItemTotalCount - mMaxVisibleItemCount;
            }
            // 根据表头Item的序号，确定每个Item的对应的序号
            for (int i = 0, count = mItemList.Count; i < count; ++i)
            {
                UISampleLoopListItem item = mItemList[i];
                item.itemIndex = (i + realHeadIndex);
                ResetItemPos(item);
                UpdateItemContent(item);
            }
        }

        // 刷新创建的Item
        private void ReflushAllCreatedItem(int realHeadIndex)
        {
            // 根据表头Item的序号，确定每个Item的对应的序号
            for (int i = 0, count = mItemList.Count; i < count; ++i)
            {
                UISampleLoopListItem item = mItemList[i];
                // Items get consecutive rows from realHeadIndex in list order; each is
                // repositioned and reported to the index callback.
                item.itemIndex = (i + realHeadIndex);
                ResetItemPos(item);
                UpdateItemContent(item);
            }
        }

        // 初始化View
        // tplName 模板渲染View，每个View都必须有且只有一个渲染View
        // itemTotalCount Item总数量
        // realCreateCount 一个容器大小能容下的Item数量，用来重用Item
        // onItemCreated Item创建时的回调函数
        // onItemIndexUpdated Item序号变化时的回调函数
        public void InitListView(string tplName, int itemTotalCount, int realCreateCount, Action<UISampleLoopListItem> onItemCreated, Action<int, int> onItemIndexUpdated)
        {
            // Uses mScrollRect, mContainerTrans and mItemSize, which are set in OnInit.
            mOnItemCreated = onItemCreated;
            mOnItemIndexUpdated = onItemIndexUpdated;

            // Item总数量
            mItemTotalCount = itemTotalCount;
            // 实际创建的Item数量
            mRealCreateItemCount = realCreateCount;
            // 最大的表头实际Item序号
            mMaxRealHeadIndex = mItemTotalCount - mRealCreateItemCount;
            // 重置表头Item序号
            mLastHeadItemIndex = -1;

            // 清理所有记录
            foreach (UISampleLoopListItem item in mItemList)
            {
                // Object.Destroy removes the old objects at the end of the frame, while the list
                // itself is cleared at once.
                UnityEngine.Object.Destroy(item.gameObject);
            }
            mItemList.Clear();
            // 设置总的高度
            SetViewSizeByItemCount(itemTotalCount);
            // 滚动窗口高度
            mScrollViewHeight = mScrollRect.GetComponent<RectTransform>().rect.height;
            // 内部容器高度
            mContentHeight = mContainerTrans.rect.height;
            // 一个窗口内可见的Item数量
            mMaxVisibleItemCount = (int)(mScrollViewHeight / mItemSize.y);
            // 最大锚点，划到底部的锚点值
            mMaxAnchorY = mContentHeight - mScrollViewHeight;

            // 创建Item
            for (int i = 1; i <= mRealCreateItemCount; ++i)
            {
                // Ids run from 1 to realCreateCount, so the items start on rows 0 to
                // realCreateCount - 1.
                CreateItem(tplName, i);
            }
            // 根据添加的顺序，确定每个Item的显示位置
            foreach (UISampleLoopListItem item in mItemList)
            {
                ResetItemPos(item);
                // 回调
                if (mOnItemCreated != null)
                {
                    // The created callback runs after positioning but before any index update.
                    mOnItemCreated(item);
                }
            }
            // 重置Panel位置
            ResetPanelPos();
            // 手动刷新一遍
            foreach (UISampleLoopListItem item in mItemList)
            {
                UpdateItemContent(item);
            }
            // Scroll View的滚动事件
            mScrollRect.onValueChanged.AddListener((Vector2 value) => { OnSrollRectValueChanged(); });
        }

        public void Clear()
        {
        }

        // 根据index排序
        protected int ItemSorter(UISampleListItem it1, UISampleListItem it2)
        {
            // The result is negative when it1 has the smaller sortOrder, so an ascending sort puts
            // it first.
            return it1.sortOrder - it2.sortOrder;
        }

        // 回顶部
        public void ResetPanelPos()
        {
            if (mIsVertList)
            {
                var anchoredPos = mContainerTrans.anchoredPosition;
                // 回顶部
                anchoredPos.y = 0;
                // Only a vertical list is reset; y = 0 is the top and matches scroll value 0 in
                // the handler.
                mContainerTrans.anchoredPosition = anchoredPos;
            }
        }

        // 列表移动指定个数Item size
        public virtual void MovePanelByItemCount(int count)
        {
            if (mIsVertList)
            {
                var anchoredPos = mContainerTrans.anchoredPosition;
                // The offset is absolute, not relative: count 3 with height 80 sets y to 240,
                // which puts row 3 at the top.
                anchoredPos.y = mItemSize.y * count;
                mContainerTrans.anchoredPosition = anchoredPos;
            }
        }

        // 设置窗口的滚动范围
        public void SetViewSizeByItemCount(int count)
        {
            if (mIsVertList)
            {
                // Lines are the count divided by items per line, rounded up: 10 items at 3 per
                // line give 4 lines, 320 high for 80-high items. The horizontal branch sizes the
                // width the same way using item width.
                int itemLines = (int)Math.Ceiling((float)count / (float)mItemCountOneLine);
                mContainerTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, itemLines * mItemSize.y);
            }
            else
            {
                int itemLines = (int)Math.Ceiling((float)count / (float)mItemCountOneLine);
                mContainerTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, itemLines * mItemSize.x);
            }
        }
    }

}
