using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    /// <summary>
    /// A grid of items made from the templates under the child TEMPLATE (hidden) and recycled
    /// through the child POOLOBJECT. Items go into the grid's content (the content of its
    /// ScrollRect, or the grid itself) in the order they are added; its layout group arranges
    /// them. AddItem gives each item an id; the update function gets the id and the string given to
    /// AddItem, and the detach function the id when the item loses its view. The
    /// create and destroy functions report views made and dropped by the pool.
    /// </summary>
    public class GameGridV2 : GameUIComponent
    {
        public const string TEMPLATE = "Template";
        public const string POOLOBJECT = "pool";

        private GameGridRawItemPool mPool;
        private Transform mContainer;
        private readonly List<ListLogicItem> mItems = new List<ListLogicItem>();
        private readonly Dictionary<int, GameUIComponent> mViews = new Dictionary<int, GameUIComponent>();
        private int mIdSeed;
        private Action<int, string> mUpdateListItemFunc;
        private Action<int> mDetachRawItemFunc;

        public bool ClearChildWhenShow { get; set; }

        public int ChildCount
        {
            get { return mItems.Count; }
        }

        public GameGridV2()
        {
        }

        protected override void OnInit()
        {
            base.OnInit();
            ScrollRect scroll = gameObject.GetComponent<ScrollRect>();
            mContainer = scroll != null && scroll.content != null ? scroll.content : gameObject.transform;
            Transform tplRoot = gameObject.transform.Find(TEMPLATE);
            if (tplRoot == null)
            {
                tplRoot = new GameObject(TEMPLATE, typeof(RectTransform)).transform;
                tplRoot.SetParent(gameObject.transform, false);
            }
            tplRoot.gameObject.SetActive(false);
            Transform pool = gameObject.transform.Find(POOLOBJECT);
            if (pool == null)
            {
                pool = new GameObject(POOLOBJECT, typeof(RectTransform)).transform;
                pool.SetParent(gameObject.transform, false);
            }
            pool.gameObject.SetActive(false);
            mPool = new GameGridRawItemPool(pool, tplRoot);
            mPool.Init(mContainer);
        }

        public override void OnShow(object data)
        {
            base.OnShow(data);
            if (ClearChildWhenShow)
                Clear();
        }

        public override void Dispose()
        {
            Clear();
            if (mPool != null)
                mPool.Release();
            base.Dispose();
        }

        public void SetOnCreateRawItemFunc(Action<GameUIComponent> act)
        {
            mPool.SetOnCreateRawItemFunc(act);
        }

        public void SetOnDestroyRawItemFunc(Action<string> act)
        {
            mPool.SetOnDestroyRawItemFunc(act);
        }

        public void SetUpdateListItemFunc(Action<int, string> act)
        {
            mUpdateListItemFunc = act;
        }

        public void SetDetachRawItemFunc(Action<int> act)
        {
            mDetachRawItemFunc = act;
        }

        /// <summary>Adds an item shown by a copy of the template named tpl; gives its id (-1 when there is no such template).</summary>
        public int AddItem(string tpl)
        {
            GameUIComponent view = mPool.Allocitem(tpl, mContainer);
            if (view == null)
                return -1;
            ListLogicItem item = new ListLogicItem();
            item.ID = ++mIdSeed;
            item.Tpl = tpl;
            mItems.Add(item);
            mViews[item.ID] = view;
            view.gameObject.transform.SetAsLastSibling();
            view.gameObject.SetActive(true);
            if (mUpdateListItemFunc != null)
                mUpdateListItemFunc(item.ID, tpl);
            return item.ID;
        }

        public void RemoveItemByID(int id)
        {
            int index = mItems.FindIndex(i => i.ID == id);
            if (index < 0)
                return;
            mItems.RemoveAt(index);
            GameUIComponent view;
            if (mViews.TryGetValue(id, out view))
            {
                mViews.Remove(id);
                if (mDetachRawItemFunc != null)
                    mDetachRawItemFunc(id);
                mPool.FreeItem(view);
            }
        }

        public void Clear()
        {
            foreach (ListLogicItem item in mItems.ToArray())
                RemoveItemByID(item.ID);
        }
    }
}
