using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CALTATRA;

namespace PelvaVio
{
    /// <summary>
    /// A scrolling list that makes views only for the entries in sight. Entries are numbered by
    /// their place in the list (from 0; inserting or removing renumbers the later ones). Each entry
    /// has a type: the view of type t is a copy of the object named Template{t} below the list
    /// (hidden), and has that template's size unless given one. Views are made once per type and
    /// reused: the create listener gets each new ItemUI, whose _Bind and _Unbind the script sets,
    /// and binding calls _Bind(entry number, type). Entries go count to a row (vertical list) or
    /// column (horizontal list) with the borders between them. The list checks the scroll position
    /// every CHECK_TIME seconds: a move of more than CHECK_DELTA rebinds and calls the position
    /// listener, the end of a scroll calls the scroll-end listener, and reaching the end of the
    /// entries calls the move-to-end listener.
    /// </summary>
    public class GameCommonList : GameUIComponent
    {
        public const string TEMPLATE = "Template";
        public const int NUM_TEMPLATE = 10;
        public const float CHECK_TIME = 0.1f;
        public const int CHECK_DELTA = 3;

        private ScrollRect mScroll;
        private RectTransform mContent;
        private RectTransform mViewport;
        private readonly GameObject[] mTemplates = new GameObject[NUM_TEMPLATE];
        private readonly List<ItemData> mItems = new List<ItemData>();
        private readonly Dictionary<ItemData, ItemUI> mBound = new Dictionary<ItemData, ItemUI>();
        private readonly Dictionary<int, Stack<ItemUI>> mFree = new Dictionary<int, Stack<ItemUI>>();
        private readonly Dictionary<ItemUI, RectTransform> mViews = new Dictionary<ItemUI, RectTransform>();
        private Layout mLayout;
        private bool mVertical = true;
        private int mCount = 1;
        private float mBorderX;
        private float mBorderY;
        private int mMaxItems;
        private int mFrameBindCount;
        private bool mElementPreferred;
        private bool mUpdating;
        private bool mRepositionNextFrame;
        private bool mPendingBind;
        private bool mMoving;
        private bool mEndSent;
        private float mTotal;
        private int mTimer = -1;

        private UnityAction<ItemUI> mOnCreate;
        private UnityAction mOnPositionChange;
        private UnityAction mOnMoveToEnd;
        private UnityAction mOnScrollEnd;

        public GameCommonList()
        {
        }

        protected override void OnInit()
        {
            base.OnInit();
            mScroll = GetComponent<ScrollRect>();
            mContent = mScroll.content;
            mViewport = mScroll.viewport != null ? mScroll.viewport : mScroll.transform as RectTransform;
            mVertical = mScroll.vertical || !mScroll.horizontal;
            for (int i = 0; i < NUM_TEMPLATE; i++)
            {
                Transform t = FindChild(gameObject.transform, TEMPLATE + i);
                if (t != null)
                {
                    mTemplates[i] = t.gameObject;
                    t.gameObject.SetActive(false);
                }
            }
            CreateLayout();
            mTimer = TimerMod.SetTimeInterval(Update, CHECK_TIME, false);
        }

        private static Transform FindChild(Transform parent, string name)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform c = parent.GetChild(i);
                if (c.name == name)
                    return c;
                Transform found = FindChild(c, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void CreateLayout()
        {
            UnbindAll();
            mLayout = mVertical ? (Layout)new LayoutY() : new LayoutX();
            mLayout.Init(mContent, mViewport, false);
        }

        public override void Dispose()
        {
            if (mTimer > 0)
            {
                TimerMod.RemoveTimeactionByID(mTimer);
                mTimer = -1;
            }
            Clear();
            mOnCreate = null;
            mOnPositionChange = mOnMoveToEnd = mOnScrollEnd = null;
            base.Dispose();
        }

        /// <summary>Checks the scroll position (called every CHECK_TIME seconds; may be called more often).</summary>
        public void Update()
        {
            if (gameObject == null || mLayout == null)
                return;
            if (mRepositionNextFrame && !mUpdating)
            {
                mRepositionNextFrame = false;
                Reposition();
            }
            mLayout.Refresh();
            bool scrollEnd;
            if (mLayout.CheckDeltaChange(out scrollEnd))
            {
                mMoving = true;
                UpdateVisible();
                if (mOnPositionChange != null)
                    mOnPositionChange();
            }
            else
            {
                if (mPendingBind)
                    UpdateVisible();
                if (scrollEnd && mMoving)
                {
                    mMoving = false;
                    if (mOnScrollEnd != null)
                        mOnScrollEnd();
                }
            }
            bool atEnd = mItems.Count > 0 && mLayout.GetMaxViewport() >= mTotal - CHECK_DELTA;
            if (atEnd && !mEndSent)
            {
                mEndSent = true;
                if (mOnMoveToEnd != null)
                    mOnMoveToEnd();
            }
            else if (!atEnd)
            {
                mEndSent = false;
            }
        }

        public void Clear()
        {
            UnbindAll();
            mItems.Clear();
            if (mLayout != null)
            {
                Reposition();
                MoveToBegin();
            }
        }

        /// <summary>Adds an entry of a type at the end and gives its number (-1 when the type has no template).</summary>
        public int AddItem(int typeid)
        {
            ItemData item = NewItem(typeid, -1f);
            if (item == null)
                return -1;
            mItems.Add(item);
            return Added();
        }

        /// <summary>Adds count entries of a type at the end.</summary>
        public void AddItem(int typeid, int count)
        {
            for (int i = 0; i < count; i++)
            {
                ItemData item = NewItem(typeid, -1f);
                if (item == null)
                    return;
                mItems.Add(item);
            }
            Added();
        }

        /// <summary>Adds an entry whose length along the scroll axis is height.</summary>
        public int AddItemByHeight(int typeid, float height)
        {
            ItemData item = NewItem(typeid, height);
            if (item == null)
                return -1;
            mItems.Add(item);
            return Added();
        }

        /// <summary>Puts an entry of a type at index (clamped to the list), moving the later ones on.</summary>
        public void InsertItem(int index, int typeid)
        {
            ItemData item = NewItem(typeid, -1f);
            if (item == null)
                return;
            mItems.Insert(Mathf.Clamp(index, 0, mItems.Count), item);
            Added();
            RefreshNow();
        }

        /// <summary>Binds the entry again, so its view shows its new data.</summary>
        public void ModifyItem(int itemid)
        {
            if (itemid < 0 || itemid >= mItems.Count)
                return;
            ItemUI ui;
            if (mBound.TryGetValue(mItems[itemid], out ui))
            {
                ui.Bind(mItems[itemid]);
                Measure(ui);
            }
        }

        public void RemoveItem(int itemid)
        {
            if (itemid < 0 || itemid >= mItems.Count)
                return;
            RemoveAt(itemid);
            Renumber();
            if (!mUpdating)
                Reposition();
            RefreshNow();
        }

        private ItemData NewItem(int typeid, float length)
        {
            if (typeid < 0 || typeid >= NUM_TEMPLATE || mTemplates[typeid] == null)
            {
                Debug.LogWarning("GameCommonList " + Name + " has no template " + typeid);
                return null;
            }
            Vector2 size = ((RectTransform)mTemplates[typeid].transform).rect.size;
            ItemData item = new ItemData();
            item.typedid = typeid;
            item.width = size.x;
            item.height = size.y;
            if (length >= 0f)
            {
                if (mVertical)
                    item.height = length;
                else
                    item.width = length;
            }
            return item;
        }

        /// <summary>Drops the oldest entries over the maximum, renumbers, lays out; gives the last entry's number.</summary>
        private int Added()
        {
            while (mMaxItems > 0 && mItems.Count > mMaxItems)
                RemoveAt(0);
            Renumber();
            if (!mUpdating)
                Reposition();
            return mItems.Count - 1;
        }

        private void RemoveAt(int index)
        {
            ItemData item = mItems[index];
            Unbind(item);
            item.alive = false;
            mItems.RemoveAt(index);
        }

        private void Renumber()
        {
            for (int i = 0; i < mItems.Count; i++)
                mItems[i].itemid = i;
        }

        public void RepositionNow()
        {
            Reposition();
        }

        public void RepositionNextFrame()
        {
            mRepositionNextFrame = true;
        }

        /// <summary>Binds every shown entry again.</summary>
        public void RefreshNow()
        {
            foreach (KeyValuePair<ItemData, ItemUI> pair in new List<KeyValuePair<ItemData, ItemUI>>(mBound))
                pair.Value.Bind(pair.Key);
        }

        private void Reposition()
        {
            if (mLayout == null)
                return;
            mLayout.CalculateAndAdjust(mItems, Mathf.Max(1, mCount), mBorderX, mBorderY, !mVertical, out mTotal);
            foreach (KeyValuePair<ItemData, ItemUI> pair in mBound)
                mLayout.SetAnchoredPosition(pair.Value);
            UpdateVisible();
        }

        /// <summary>Binds the entries in sight (at most the frame bind count at a time) and unbinds the others.</summary>
        private void UpdateVisible()
        {
            mLayout.Refresh();
            float min = mLayout.GetMinViewport(), max = mLayout.GetMaxViewport();
            int budget = mFrameBindCount > 0 ? mFrameBindCount : int.MaxValue;
            mPendingBind = false;
            foreach (ItemData item in mItems)
            {
                bool inSight = item.max >= min && item.min <= max;
                bool bound = mBound.ContainsKey(item);
                if (inSight && !bound)
                {
                    if (budget-- <= 0)
                    {
                        mPendingBind = true;
                        continue;
                    }
                    Bind(item);
                }
                else if (!inSight && bound)
                {
                    Unbind(item);
                }
            }
        }

        private void Bind(ItemData item)
        {
            ItemUI ui = null;
            Stack<ItemUI> free;
            if (mFree.TryGetValue(item.typedid, out free) && free.Count > 0)
                ui = free.Pop();
            if (ui == null)
            {
                GameObject go = CALTATRATools.AddChild(mContent.gameObject, mTemplates[item.typedid]);
                go.SetActive(true);
                RectTransform rt = (RectTransform)go.transform;
                rt.anchorMin = rt.anchorMax = rt.pivot = new Vector2(0f, 1f);
                ui = new ItemUI();
                ui.typeid = item.typedid;
                ui.Init(go.transform, this);
                mViews[ui] = rt;
                if (mOnCreate != null)
                    mOnCreate(ui);
            }
            mBound[item] = ui;
            ui.Bind(item);
            mLayout.SetAnchoredPosition(ui);
            Measure(ui);
        }

        /// <summary>With preferred sizes, takes the view's preferred length for its entry and lays out again next check.</summary>
        private void Measure(ItemUI ui)
        {
            if (!mElementPreferred || ui.cid == null)
                return;
            float len = LayoutUtility.GetPreferredSize(mViews[ui], mVertical ? 1 : 0);
            float old = mVertical ? ui.cid.height : ui.cid.width;
            if (len > 0f && Mathf.Abs(len - old) > 0.5f)
            {
                if (mVertical)
                    ui.cid.height = len;
                else
                    ui.cid.width = len;
                mRepositionNextFrame = true;
            }
        }

        private void Unbind(ItemData item)
        {
            ItemUI ui;
            if (!mBound.TryGetValue(item, out ui))
                return;
            mBound.Remove(item);
            ui.Unbind();
            Stack<ItemUI> free;
            if (!mFree.TryGetValue(ui.typeid, out free))
                mFree[ui.typeid] = free = new Stack<ItemUI>();
            free.Push(ui);
        }

        private void UnbindAll()
        {
            foreach (ItemData item in new List<ItemData>(mBound.Keys))
                Unbind(item);
        }

        public void ResetArrow()
        {
            ScrollViewArrow arrow = gameObject.GetComponent<ScrollViewArrow>();
            if (arrow != null)
                arrow.CheckStartArrow();
        }

        /// <summary>Keeps at most count entries, dropping the oldest (0: no limit).</summary>
        public void SetMaxItemsCount(int count)
        {
            mMaxItems = count;
            if (mMaxItems > 0 && mItems.Count > mMaxItems)
            {
                Added();
                RefreshNow();
            }
        }

        public void SetOneRowOrColCount(int count)
        {
            mCount = Mathf.Max(1, count);
            if (!mUpdating)
                Reposition();
        }

        public void SetUICreateListener(UnityAction<ItemUI> call)
        {
            mOnCreate = call;
        }

        public void SetPositionChange(UnityAction call)
        {
            mOnPositionChange = call;
        }

        public void SetMoveToEndListener(UnityAction call)
        {
            mOnMoveToEnd = call;
        }

        public void SetScrollEndListener(UnityAction call)
        {
            mOnScrollEnd = call;
        }

        public void MoveToBegin()
        {
            MoveTo(0f);
        }

        public void MoveToEnd()
        {
            MoveTo(1f);
        }

        /// <summary>Scrolls to a point between the start (0) and the end (1) of the entries.</summary>
        public void MoveToPercent(float percent)
        {
            MoveTo(Mathf.Clamp01(percent));
        }

        private void MoveTo(float percent)
        {
            if (mLayout == null)
                return;
            mScroll.StopMovement();
            float range = Mathf.Max(0f, mTotal - mLayout.GetViewport());
            Vector2 pos = mContent.anchoredPosition;
            if (mVertical)
                pos.y = range * percent;
            else
                pos.x = -range * percent;
            mContent.anchoredPosition = pos;
            UpdateVisible();
        }

        public void SetScrollEnable(bool enable)
        {
            mScroll.enabled = enable;
        }

        public void SetIsVertical(bool vertical)
        {
            mVertical = vertical;
            mScroll.vertical = vertical;
            mScroll.horizontal = !vertical;
            CreateLayout();
            if (!mUpdating)
                Reposition();
        }

        /// <summary>Holds the layout back while many entries change; EndUpdate lays out once.</summary>
        public void BeginUpdate()
        {
            mUpdating = true;
        }

        public void EndUpdate()
        {
            mUpdating = false;
            Reposition();
            RefreshNow();
        }

        public void SetBorderSizeX(int size)
        {
            mBorderX = size;
            if (!mUpdating)
                Reposition();
        }

        public void SetBorderSizeY(int size)
        {
            mBorderY = size;
            if (!mUpdating)
                Reposition();
        }

        /// <summary>Binds at most count views per check (0: all at once).</summary>
        public void SetFrameBindCount(int count)
        {
            mFrameBindCount = count;
        }

        /// <summary>Sizes each entry by its view's preferred length after binding.</summary>
        public void SetElementPreferred(bool preferred)
        {
            mElementPreferred = preferred;
        }
    }
}
