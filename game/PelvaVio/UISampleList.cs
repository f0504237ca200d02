/*
 * Builds a scrolling list from template objects: OnInit takes the first child named "Template" as
 * a hidden holder of templates, and CreateItem clones a template by name into the container.
 * SortAllItem keeps only visible items, orders them by sortOrder, and places them in a grid whose
 * cell is the first template's size. Reposition and UpdatePosition then resize the container to
 * fit, and only Reposition also rewinds the scroll. Scroll moves set the container's anchored
 * offset, positive y for vertical lists and negative x for horizontal ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALTATRA;
using GameBase.Debugger;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace PelvaVio
{
    public class UISampleListItem : GameUIComponent
    {
        /// <summary>
        /// Sort key for layout; smaller values are placed first.
        /// </summary>
        public int sortOrder { get; set; }
        public string templateName { get; set; }
    }

    public class UISampleList : GameUIComponent
    {
        const string TEMPLATE = "Template";

        protected Transform mTplRoot = null;
        /// <summary>
        /// Template objects in the order they appear under the template holder; names are matched
        /// exactly by FindTemplate.
        /// </summary>
        protected GameObject[] mTplList = null;
        protected RectTransform mContainerTrans;
        protected List<UISampleListItem> mItemList = new List<UISampleListItem>();
        protected int mItemIDSeed = 0;
        protected Vector2 mItemSize;
        protected ScrollRect mScrollRect = null;
        protected Action mMoveTweenFinishHandler = null;
        /// <summary>
        /// Number of whole items that fit in the viewport along the scroll axis, set once in
        /// OnInit.
        /// </summary>
        protected int mMaxItemCountInView = 0;
        protected bool mIsVertList = true;//是否垂直方向
        protected int mItemCountOneLine = 1;//一行多少个

        /// <summary>
        /// Visible items in layout order, rebuilt by each SortAllItem; subclasses use it for index
        /// bounds.
        /// </summary>
        protected List<UISampleListItem> mSortedItemList = new List<UISampleListItem>();

        public UISampleList()
            : base()
        {
            
        }

        /// <summary>
        /// Needs a UIListComponent on this object and a ScrollRect on the parent. The item size
        /// read from the list component is replaced by the first template's rect size.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();
            mContainerTrans = gameObject.GetComponent<RectTransform>();

            UIListComponent listBehaviour = GetComponent<UIListComponent>();
            mIsVertList = listBehaviour.IsVert;
            mItemSize = listBehaviour.ItemSize;

            if (mContainerTrans.childCount > 0)
            {
                Transform t = mContainerTrans.GetChild(0);
                if (t != null && t.name == TEMPLATE)
                {
                    mTplRoot = t;
                    t.gameObject.SetActive(false);
                    BuildTemplate();
                }
            }

            mItemSize = mTplList[0].GetComponent<RectTransform>().rect.size;

            Transform pt = mContainerTrans.parent;
            mScrollRect = pt.GetComponent<ScrollRect>();
            RectTransform vp = mScrollRect.viewport;
            if (vp == null)
            {
                vp = mScrollRect.GetComponent<RectTransform>();
            }

            if (mIsVertList)
            {
                // For example, a viewport 450 high with 100-high items gives 4 items in view.
                mMaxItemCountInView = Mathf.FloorToInt(vp.rect.height / mItemSize.y);
            }
            else
            {
                mMaxItemCountInView = Mathf.FloorToInt(vp.rect.width / mItemSize.x);
            }

            GamePanel.RegisterNeedAutoEnable(mScrollRect);
        }

        public override void OnShow(object param)
        {
            base.OnShow(param);
            ResetPanelPos();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    
        protected void BuildTemplate()
        {
            List<GameObject> tplList = new List<GameObject>();
            for (int i = 0; i < mTplRoot.childCount; i++)
            {
                Transform t = mTplRoot.GetChild(i);
                tplList.Add(t.gameObject);
            }
            mTplList = tplList.ToArray();
        }

        protected GameObject FindTemplate(string tplname)
        {
            for (int i = 0; i < mTplList.Length; i++)
            {
                GameObject item = mTplList[i];
                if (item.name == tplname)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for an unknown template name. A match is cloned under this object, named
        /// like "Row_3", activated and wrapped, and ids start at 1.
        /// </summary>
        public UISampleListItem CreateItem(string tplName)
        {
            GameObject itemTpl = FindTemplate(tplName);
            if (itemTpl == null)
            {
                return null;
            }
            int id = NextID();
            UISampleListItem item = new UISampleListItem();

            GameObject go = CALTATRATools.AddChild(this.gameObject, itemTpl);
            go.name = tplName + "_" + id;
            go.SetActive(true);
            item.Init(go);
            item.templateName = tplName;

            mItemList.Add(item);
            return item;
        }

        protected int NextID()
        {
            return ++mItemIDSeed;
        }

        public void Clear()
        {
        }

        protected int ItemSorter(UISampleListItem it1, UISampleListItem it2)
        {
            // Subtraction gives ascending sortOrder.
            return it1.sortOrder - it2.sortOrder;
        }

        public void ResetPanelPos()
        {
            if(mIsVertList)
            {
                Vector2 pos = mContainerTrans.anchoredPosition;
                pos.y = 0;
                mContainerTrans.anchoredPosition = pos;
            }
            else
            {
                Vector2 pos = mContainerTrans.anchoredPosition;
                pos.x = 0;
                mContainerTrans.anchoredPosition = pos;
            }
        }

        /// <summary>
        /// The handler is stored and called when the 0.6-second tween ends; a later call replaces a
        /// handler that has not yet run.
        /// </summary>
        public virtual void MovePanelToItem(int itemIndex, Action handler)
        {
            mMoveTweenFinishHandler = handler;
            mScrollRect.StopMovement();
            if (mIsVertList)
            {

                Vector3 pos = mContainerTrans.localPosition;
                pos.y = mItemSize.y * itemIndex;
                TweenPosition tw = UITweener.Begin<TweenPosition>(mContainerTrans.gameObject, 0.6f);
                tw.from = mContainerTrans.localPosition;
                tw.to = pos;
                tw.SetOnFinishedOneShot(OnMoveTweenFinished);
            }
            else
            {
                Vector3 pos = mContainerTrans.localPosition;
                pos.x = -mItemSize.x * itemIndex;

                TweenPosition tw = UITweener.Begin<TweenPosition>(mContainerTrans.gameObject, 0.6f);
                tw.from = mContainerTrans.localPosition;
                tw.to = pos;
                tw.SetOnFinishedOneShot(OnMoveTweenFinished);
            }
        }

        void OnMoveTweenFinished()
        {
            mScrollRect.StopMovement();
            if(mMoveTweenFinishHandler != null)
            {
                mMoveTweenFinishHandler();
            }
        }

        public virtual void MovePanelByItemCount(int count)
        {
            if(mIsVertList)
            {
                Vector2 pos = mContainerTrans.anchoredPosition;
                // Jumps with no tween; count 3 with 100-high items sets y to 300.
                pos.y = mItemSize.y * count;
                mContainerTrans.anchoredPosition = pos;
            }
            else
            {
                Vector2 pos = mContainerTrans.anchoredPosition;
                pos.x = - mItemSize.x * count;
                mContainerTrans.anchoredPosition = pos;
            }
        }

        /// <summary>
        /// Lines are rounded up: 7 items at 3 per line give 3 lines, so a vertical list is 3 item
        /// heights plus 0.06 per line, here 0.18.
        /// </summary>
        public void SetViewSizeByItemCount(int count)
        {
            if(mIsVertList)
            {
                int line = (int)Math.Ceiling(count / (float)mItemCountOneLine);
                mContainerTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, line * mItemSize.y + 6f / 100 * line);
            }
            else
            {
                int row = (int)Math.Ceiling(count / (float)mItemCountOneLine);
                mContainerTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, row * mItemSize.x);
            }
        }

        public void SortAllItem()
        {
            mSortedItemList.Clear();
            
            int itemCount = mItemList.Count;
            for (int i = 0; i < itemCount; i++)
            {
                UISampleListItem it = mItemList[i];
                if (it.Visible)
                {
                    mSortedItemList.Add(it);
                }
            }
            
            itemCount = mSortedItemList.Count;
            if (itemCount == 0)
                return;

            mSortedItemList.Sort(this.ItemSorter);

            for (int i = 0; i < itemCount; i++)
            {
                GameObject go = mSortedItemList[i].gameObject;
                float x = 0;
                float y = 0;
                if (mIsVertList)
                {
                    int line = i / mItemCountOneLine;
                    int row = i % mItemCountOneLine;
                    y = -line * mItemSize.y;
                    x = row * mItemSize.x;
                }
                else
                {
                    int row = i / mItemCountOneLine;
                    int line = i % mItemCountOneLine;
                   
                    x = row * mItemSize.x;
                    y = - line * mItemSize.y;
                }
                go.transform.localPosition = new Vector3(x, y, 0);
            }
        }

        /// <summary>
        /// Stops inertia, lays the items out again, resizes the container and rewinds to the start;
        /// an empty list skips the resize and the rewind.
        /// </summary>
        public void Reposition()
        {
            mScrollRect.StopMovement();
            SortAllItem();

            int count = mSortedItemList.Count;
            if (count == 0)
                return;

            SetViewSizeByItemCount(count);
            ResetPanelPos();
        }

        /// <summary>
        /// Like Reposition but it keeps the current scroll offset and any movement in progress.
        /// </summary>
        public void UpdatePosition()
        {
            SortAllItem();

            int count = mSortedItemList.Count;
            if (count == 0)
                return;
            SetViewSizeByItemCount(count);
        }
    }
}
