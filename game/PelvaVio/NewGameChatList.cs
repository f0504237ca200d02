/*
 * Keeps a bounded list of chat lines and shows them in a Unity scroll view, creating views only
 * for lines that overlap the viewport. ChatItemDataSet stores the ChatItemData records in a ring
 * buffer. NewGameChatList adds, edits and removes records, measures their heights through
 * TemplateLayoutData and stacks them into vertical spans. On each timer tick it binds pooled
 * GameChatUI views to records inside the visible band and returns the others to their pools.
 * Records and views share the alive flag, and the list's mIsDirty and bHasCalculatedHeight flags
 * decide when layout is redone. OnInit must run before any other call, and BeginUpdate starts the
 * polling that EndUpdate or Dispose stops.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using System;
using CALTATRA;

namespace PelvaVio
{
    /// <summary>
    /// One chat line; ymin/ymax are its vertical span from the top of the content. alive turns
    /// false once it leaves the data set, which tells views bound to it to recycle.
    /// </summary>
    internal class ChatItemData
    {
        /// <summary>
        /// Text that is measured for height and shown by the bound view.
        /// </summary>
        public string content;

        /// <summary>
        /// Taken from the list's mNextitemid, so it starts at 1; Find, Remove and ModifyItem look
        /// records up by it.
        /// </summary>
        public int itemid;
        /// <summary>
        /// Template index from 0 to 9; it selects both the view pool and the layout data used to
        /// measure the record.
        /// </summary>
        public int typedid;

        /// <summary>
        /// Views are placed at anchored y -ymin, so a larger ymin sits lower in the content.
        /// </summary>
        public float ymin;
        public float ymax;

        /// <summary>
        /// Stays 0 for records added before the first setup has measured them.
        /// </summary>
        public float height;

        /// <summary>
        /// Update skips binding a view for a record whose active flag is set.
        /// </summary>
        public bool active = false;
        public bool alive = true;
    }

    /// <summary>
    /// Fixed-size ring buffer of items; index 0 is the oldest at start. When full, adding evicts an
    /// item from the opposite end.
    /// </summary>
    internal class ChatItemDataSet
    {
        /// <summary>
        /// Logical index i is stored at slot (start + i) % bufferlenth.
        /// </summary>
        ChatItemData[] data;

        int bufferlenth;
        int start;
        int count;

        /// <summary>
        /// bufferlenth must be at least 1, because every access takes a modulo by it and integer
        /// modulo by zero throws.
        /// </summary>
        public ChatItemDataSet(int bufferlenth)
        {
            this.bufferlenth = bufferlenth;
            data = new ChatItemData[bufferlenth];

            start = count = 0;
        }

        public int Count
        {
            get { return count; }
        }

        /// <summary>
        /// The index is not checked against count, so an index past count wraps onto another slot.
        /// Example: with length 50 and start 48, index 3 reads slot 1.
        /// </summary>
        public ChatItemData this[int index]
        {
            get
            {
                return data[(start + index) % bufferlenth];
            }
            set
            {
                data[(start + index) % bufferlenth] = value;
            }
        }

        /// <summary>
        /// Example: length 3, start 0, count 3; the write goes to slot 0, the old record there is
        /// marked dead, start becomes 1, and the logical order is old1, old2, new.
        /// </summary>
        public void AddEnd(ChatItemData element)
        {
            // When full, the slot to write is the oldest item; it is marked dead and start
            // advances so the new item becomes the last.
            int index = (start + count) % bufferlenth;
            count++;
            if (count > bufferlenth)
            {
                data[index].alive = false;
                count = bufferlenth;
                start = (start + 1) % bufferlenth;
            }

            data[index] = element;
        }

        /// <summary>
        /// Example when not full: length 50, start 0; the record goes to slot 49, start becomes 49,
        /// and the new record is logical index 0.
        /// </summary>
        public void AddStart(ChatItemData element)
        {
            // When full, the slot before start wraps onto the current last item, which is marked
            // dead and replaced.
            int index = (start - 1 + bufferlenth) % bufferlenth;
            count++;
            if (count > bufferlenth)
            {
                data[index].alive = false;
                count = bufferlenth;
            }

            start = index;
            data[index] = element;
        }

        /// <summary>
        /// Linear search by itemid. It returns null when no record matches, otherwise the removed
        /// record after marking it dead.
        /// </summary>
        public ChatItemData Remove(int cid)
        {
            ChatItemData d = null;
            int pos = -1;
            for (int i = 0; i < count; i++)
            {
                d = data[(start + i) % bufferlenth];
                if (d.itemid == cid)
                {
                    pos = i;
                    break;
                }
            }

            if (pos < 0)
                return null;

            d.alive = false;

            // Shifting starts one past the removed position, so each later record moves into the
            // slot before it.
            pos++;
            // Shifts later items one slot toward start to close the gap.
            for (; pos < count; pos++)
            {
                data[(start + pos - 1) % bufferlenth] = data[(start + pos) % bufferlenth];
            }
            count--;

            return d;
        }

        /// <summary>
        /// Survivors are copied in logical order into slots 0 and up, so start is reset to 0.
        /// Example: count 5 and newlen 3 mark logical items 3 and 4 dead. A newlen below 1 is
        /// ignored.
        /// </summary>
        public void ReSize(int newlen)
        {
            if (newlen < 1)
                return;

            // Items beyond the new length, the newest ones, are marked dead and dropped.
            if (newlen < count)
            {
                for (int i = newlen; i < count; i++)
                {
                    data[(start + i) % bufferlenth].alive = false;
                }

                count = newlen;
            }

            ChatItemData[] newdata = new ChatItemData[newlen];
            for (int i = 0; i < count; i++)
            {
                newdata[i] = data[(start + i) % bufferlenth];
            }

            this.data = newdata;
            start = 0;

            this.bufferlenth = newlen;
        }

        /// <summary>
        /// Marks every stored record dead so that bound views are recycled on the next Update; the
        /// slots keep their references but count becomes 0.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < count; i++)
            {
                data[(start + i) % bufferlenth].alive = false;
            }
            start = count = 0;
        }

        /// <summary>
        /// Returns the logical index of the match, or -1. On a miss, target is left at the last
        /// record examined, or null when the set is empty, so callers test the index.
        /// </summary>
        public int Find(int cid, out ChatItemData target)
        {
            target = null;

            for (int i = 0; i < count; i++)
            {
                target = data[(start + i) % bufferlenth];
                if (target.itemid == cid)
                    return i;
            }

            return -1;
        }
    }

    /// <summary>
    /// Virtualized chat list: items are laid out from measured heights, and only those overlapping
    /// the viewport get a view, taken from a per-template pool.
    /// </summary>
    public class NewGameChatList : GameUIComponent
    {
        const string TEMPLATE = "Template";
        /// <summary>
        /// Template slots are numbered 0 to 9, and every per-template array has this length.
        /// </summary>
        const int NUM_TEMPLATE = 10;
        /// <summary>
        /// Timer interval in seconds between Update passes.
        /// </summary>
        const float CHECK_TIME = 0.04f;
        /// <summary>
        /// Scroll distance below which a clean list is not recalculated, and the unit for the gap
        /// between items.
        /// </summary>
        const float DELTA_Y = 1f;

        ChatItemDataSet mItemDataList;
        /// <summary>
        /// Free views for each template index, reused before new clones are made.
        /// </summary>
        Stack<GameChatUI>[] mUIPool;
        /// <summary>
        /// Views currently bound to a record; Update recycles entries whose record is dead or out
        /// of view.
        /// </summary>
        List<GameChatUI> mActiveUIList;

        List<GameChatUI> mTempUIList;

        RectTransform mCurtrans;
        RectTransform mViewport;
        ScrollRect mScrollRect;

        RectTransform[] mTemplateAttr;
        TemplateLayoutData[] mLayoutDataAttr;

        TextGenerator mTextGenerator;

        /// <summary>
        /// Per-template counter used only to give each clone a unique name.
        /// </summary>
        int[] mTemplatecnt;

        /// <summary>
        /// Capacity of the record ring buffer; once it is full, adding a record evicts one.
        /// </summary>
        int mMaxCount;
        /// <summary>
        /// Timer handle, or -1 when polling is stopped.
        /// </summary>
        int mTimerID;

        int mNextitemid;

        /// <summary>
        /// True until ImageFont and every template font are ready. While true, heights are not
        /// measured and no views are bound.
        /// </summary>
        bool mIsFirstsetup;
        /// <summary>
        /// Forces the next Update to redo layout and reposition views even if the content has not
        /// scrolled.
        /// </summary>
        bool mIsDirty;
        float mLastY;
        /// <summary>
        /// Logical index from which the next Update starts searching for visible records.
        /// </summary>
        int mBeginCalculatePos;

        /// <summary>
        /// True while the records' ymin and ymax and the content height match the current data;
        /// SetDirty clears it.
        /// </summary>
        bool bHasCalculatedHeight;

        /// <summary>
        /// Limit on laid-out records when there is no ScrollRect, since nothing can scroll to the
        /// rest.
        /// </summary>
        int MaxVisibleItemCount;

        bool reversedirection;
        /// <summary>
        /// Normalized scroll position applied once the first setup finishes; ForceRefreshToEnd and
        /// ModifyItem can change it before then.
        /// </summary>
        float initialpos;

        UnityAction<int, string, IGameChatUI> OnCreateGameChatUI;

        public NewGameChatList()
            : base()
        {

        }

        protected override void OnInit()
        {
            base.OnInit();

            // The default capacity is 50 records; SetMaxItemsCount can change it later.
            mMaxCount = 50;

            mItemDataList = new ChatItemDataSet(mMaxCount);
            mUIPool = new Stack<GameChatUI>[NUM_TEMPLATE];
            mActiveUIList = new List<GameChatUI>();

            mTempUIList = new List<GameChatUI>();

            mTextGenerator = new TextGenerator();

            // The ScrollRect may be on the parent or the grandparent; if neither has one, the list
            // runs without scrolling and shows at most MaxVisibleItemCount items.
            mViewport = (gameObject.transform.parent as RectTransform);
            mScrollRect = mViewport.GetComponent<ScrollRect>();
            if (mScrollRect == null)
            {
                mViewport = (mViewport.transform.parent as RectTransform);
                mScrollRect = mViewport.GetComponent<ScrollRect>();
                if (mScrollRect == null)
                    mViewport = null;
            }
            mCurtrans = (gameObject.transform as RectTransform);

            // A bottom pivot means the list grows upward, so new items go to the data head and the
            // scroll starts at 1.
            reversedirection = mCurtrans.pivot.y < 0.0001f;

            initialpos = reversedirection ? 1.0f : 0.0f;

            mLastY = -1f;
            mIsDirty = false;
            mIsFirstsetup = true;
            mTimerID = -1;

            mNextitemid = 1;

            mBeginCalculatePos = 0;
            bHasCalculatedHeight = false;

            GameObject template = null;
            // The component expects a child named Template that holds the numbered item templates.
            if (mCurtrans.childCount > 0)
            {
                Transform child = mCurtrans.Find(TEMPLATE);
                if (child != null && child.name == TEMPLATE)
                    template = child.gameObject;
            }

            mTemplateAttr = new RectTransform[NUM_TEMPLATE];
            mLayoutDataAttr = new TemplateLayoutData[NUM_TEMPLATE];

            mTemplatecnt = new int[NUM_TEMPLATE];

            for (int i = 0; i < NUM_TEMPLATE; i++)
            {
                mTemplatecnt[i] = 0;

                // Children Template0..Template9 under Template give the item types; missing
                // indices are left null and rejected by _AddItem.
                Transform ctrans = template.transform.Find(TEMPLATE + i.ToString());
                if (ctrans == null)
                    continue;

                mUIPool[i] = new Stack<GameChatUI>();

                mTemplateAttr[i] = ctrans as RectTransform;

                // The layout data measures record heights for this template in Update, _AddItem
                // and ModifyItem.
                mLayoutDataAttr[i] = new TemplateLayoutData(i, mTemplateAttr[i]);

               // Moves the source templates to y 1000, out of the list's own layout.
               mTemplateAttr[i].anchoredPosition = new Vector2(mTemplateAttr[i].anchoredPosition.x, 1000);
            }



            MaxVisibleItemCount = 20;
        }

        /// <summary>
        /// Pops a free view of that type if one exists; otherwise it clones the template under the
        /// list, keeps its scale, resets its position and rotation, and names it, for example
        /// template3_0 for the first clone of type 3. The create listener fires only for new
        /// clones, not for reused views.
        /// </summary>
        GameChatUI GetChatTemplate(int typeid)
        {
            Stack<GameChatUI> stackui = mUIPool[typeid];
            if (stackui.Count > 0)
                return stackui.Pop();

            GameChatUI giui = new GameChatUI();
            Transform trans = UnityEngine.Object.Instantiate(mTemplateAttr[typeid].transform);

            var localscale = trans.localScale;
            trans.SetParent(mCurtrans);
            trans.name = string.Format("template{0}_{1}", typeid, mTemplatecnt[typeid]++);
            trans.localScale = localscale;
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;

            giui.Init(trans, this);

            if (null != OnCreateGameChatUI)
            {
                OnCreateGameChatUI(typeid, trans.name, giui);
            }

            return giui;
        }

        /// <summary>
        /// Clears the listener and the view lists, then stops the timer.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            OnCreateGameChatUI = null;

            mUIPool = null;
            mActiveUIList = null;

            EndUpdate();
        }

        /// <summary>
        /// Skipped while the layout is current. Otherwise it stacks records from y 0 downward and
        /// sets the content height to the total. Without a ScrollRect, only the first
        /// MaxVisibleItemCount records are placed, and the rest keep their old spans.
        /// </summary>
        void CalTotalHeightAndAdjust()
        {
            if (bHasCalculatedHeight)
                return;

            float ypos = 0;
            // A gap of five DELTA_Y is used only when both template 1 and template 2 exist.
            float deltapos = mTemplateAttr[1] != null && mTemplateAttr[2] != null ? DELTA_Y * 5 : 0;

            int cnt = mItemDataList.Count;
            if (mScrollRect == null)
                cnt = Math.Min(cnt, MaxVisibleItemCount);

            for (int i = 0; i < cnt; i++)
            {
                var nd = mItemDataList[i];
                nd.ymin = ypos;
                ypos += nd.height;
                nd.ymax = ypos;
                ypos += deltapos;
            }

            // The last item has no gap after it. Example: heights 30 and 40 with gap 5 give
            // 30+5+40 = 75.
            var height = Math.Max(ypos - deltapos, 0);
            mCurtrans.sizeDelta = new Vector2(mCurtrans.sizeDelta.x, height);

            bHasCalculatedHeight = true;
        }

        /// <summary>
        /// Timer callback; it does nothing once EndUpdate has reset mTimerID.
        /// </summary>
        void _Update()
        {
            if (mTimerID < 0)
                return;

            Update();
        }

        /// <summary>
        /// Runs on each timer tick and can also be called directly; the first setup must succeed
        /// before any view is bound.
        /// </summary>
        public void Update()
        {
            // Heights can only be measured once ImageFont exists and every template text has its
            // font; until then items are added with no height.
            if (mIsFirstsetup)
            {
                if (ImageFont.instance == null)
                    return;

                bool bready = true;

                for (int i = 0; i < NUM_TEMPLATE; i++)
                {
                    if (mLayoutDataAttr[i] == null)
                        continue;

                    Text ct = mLayoutDataAttr[i].contenttext;
                    if (ct != null && ct.font == null)
                    {
                        bready = false;
                        break;
                    }
                }

                if (!bready)
                    return;

                mIsFirstsetup = false;

                // Measures records that were added while the fonts were not ready and so still
                // have height 0.
                for (int i = 0; i < mItemDataList.Count; i++)
                {
                    ChatItemData nd = mItemDataList[i];
                    nd.height = mLayoutDataAttr[nd.typedid].GetItemHeight(mTextGenerator, nd);
                }

                bHasCalculatedHeight = false;
                CalTotalHeightAndAdjust();

                // Starts the scroll at the newest end: 0 for a normal list, 1 for a reversed one,
                // unless initialpos was changed before setup.
                if (mScrollRect != null)
                    mScrollRect.verticalNormalizedPosition = initialpos;
            }
            else
            {
                float DELTA_EPSLON = DELTA_Y;
                if (!mIsDirty)
                {
                    // Without a change, recalculation waits until the content has moved at least
                    // DELTA_Y.
                    if (Math.Abs(mCurtrans.anchoredPosition.y - mLastY) < DELTA_EPSLON || mScrollRect == null)
                    {
                        return;
                    }
                }

                mLastY = mCurtrans.anchoredPosition.y;

                CalTotalHeightAndAdjust();

                // Without a ScrollRect the visible band is the whole content.
                float targetminpos = 0;
                float targetmaxpos = mCurtrans.rect.height;

                if (mScrollRect != null)
                {
                    // Visible band in content coordinates. A bottom-pivoted content gives a
                    // negative anchored y, so its rect height is added.
                    if (reversedirection)
                    {
                        targetminpos = mCurtrans.anchoredPosition.y + mCurtrans.rect.height;
                        targetmaxpos = targetminpos + mViewport.rect.height;
                    }
                    else
                    {
                        targetminpos = mCurtrans.anchoredPosition.y;
                        targetmaxpos = targetminpos + mViewport.rect.height;
                    }
                }

                // Goes backward because views are removed from the list while iterating.
                for (int i = mActiveUIList.Count - 1; i >= 0; i--)
                {
                    var nt = mActiveUIList[i];
                    // A record that only touches the band edge counts as outside; for example,
                    // ymax equal to targetminpos is recycled.
                    if (!nt.cid.alive || nt.cid.ymax <= targetminpos || nt.cid.ymin >= targetmaxpos)
                    {
                        //不在范围内，回收这个UITemplate
                        mUIPool[nt.cid.typedid].Push(nt);
                        nt.Unbind();

                        //从活跃列表中移除
                        mActiveUIList.Remove(nt);
                    }
                    else if (mIsDirty)
                    {
                        // A dirty pass may have moved records, so views that stay bound are placed
                        // at their new spans.
                        nt.curtrans.anchoredPosition = new Vector2(nt.curtrans.anchoredPosition.x, -nt.cid.ymin);
                    }
                }

                mIsDirty = false;

                int tmpmaxc = mItemDataList.Count;
                if (mScrollRect == null)
                    tmpmaxc = Math.Min(tmpmaxc, MaxVisibleItemCount);

                // The hint can fall out of range after records are removed or cleared, so the
                // search restarts at 0.
                if (mBeginCalculatePos < 0 || mBeginCalculatePos >= tmpmaxc)
                    mBeginCalculatePos = 0;

                if (mBeginCalculatePos < tmpmaxc)
                {
                    bool getfirstpos = false;
                    ChatItemData _data;
                    int i;

                    //在最上方
                    if (mItemDataList[mBeginCalculatePos].ymax > targetminpos)
                    {
                        // mBeginCalculatePos holds the first visible item from the last pass.
                        // Scanning from it in both directions binds newly visible items without
                        // walking the whole list.
                        for (i = mBeginCalculatePos; i >= 0 && mItemDataList[i].ymin >= targetmaxpos; i--)
                        {
                        }

                        // Walks upward binding every record that overlaps the band and stops at
                        // the first one wholly above it. The first overlapping index met becomes
                        // the new hint.
                        for (; i >= 0 && mItemDataList[i].ymax > targetminpos; i--)
                        {
                            _data = mItemDataList[i];
                            if (!getfirstpos)
                            {
                                mBeginCalculatePos = i;
                                getfirstpos = true;
                            }

                            if (_data.active)
                                continue;

                            //末尾的template
                            var nt = GetChatTemplate(_data.typedid);
                            // Example: a record with ymin 120 is placed at anchored y -120.
                            nt.curtrans.anchoredPosition = new Vector2(nt.curtrans.anchoredPosition.x, -_data.ymin);
                            nt.Bind(_data);

                            mActiveUIList.Add(nt);
                        }
                    }

                    // Runs when the record after the hint starts above the band bottom, so more
                    // visible records may lie below it.
                    if (mBeginCalculatePos + 1 < tmpmaxc && mItemDataList[mBeginCalculatePos + 1].ymin < targetmaxpos)
                    {
                        // Skips records that end at or above the band top, then binds records
                        // until one starts at or below the band bottom.
                        for (i = mBeginCalculatePos + 1; i < tmpmaxc && mItemDataList[i].ymax <= targetminpos; i++)
                        {
                        }

                        for (; i < tmpmaxc && mItemDataList[i].ymin < targetmaxpos; i++)
                        {
                            _data = mItemDataList[i];
                            if (!getfirstpos)
                            {
                                mBeginCalculatePos = i;
                                getfirstpos = true;
                            }

                            if (_data.active)
                                continue;

                            //末尾的template
                            var nt = GetChatTemplate(_data.typedid);
                            nt.curtrans.anchoredPosition = new Vector2(nt.curtrans.anchoredPosition.x, -_data.ymin);
                            nt.Bind(_data);

                            mActiveUIList.Add(nt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the new record's id, or -1 when the type has no template. Heights are measured
        /// only after the first setup, so earlier records are measured by Update. When the buffer
        /// is full, adding evicts a record from the opposite end.
        /// </summary>
        int _AddItem(int typeid, string content, bool endpos)
        {
            if (typeid < 0 || typeid >= NUM_TEMPLATE || mTemplateAttr[typeid] == null)
            {
                Debug.Log("需要的模板类型" + typeid + "在当前层级下不存在。");
                return -1;
            }

            ChatItemData node = new ChatItemData();
            // Ids increase with each add and are not reused until Clear resets the counter.
            node.itemid = mNextitemid++;
            node.content = content;
            node.typedid = typeid;

            if (!mIsFirstsetup)
                node.height = mLayoutDataAttr[typeid].GetItemHeight(mTextGenerator, node);

            if (endpos)
            {
                mItemDataList.AddEnd(node);
            }
            else
            {
                mItemDataList.AddStart(node);
            }

            SetDirty();

            return node.itemid;
        }

        /// <summary>
        /// A normal list appends to the data end; a reversed list stores the record at logical
        /// index 0.
        /// </summary>
        public int AddItem(int typeid, string content)
        {
            bool newendpos = true;
            // A reversed list stores its newest items at the data head, so the end flag is
            // flipped.
            return _AddItem(typeid, content, newendpos ^ reversedirection);
        }

        /// <summary>
        /// The opposite of AddItem: the start of a normal list or the end of a reversed one.
        /// </summary>
        public int AddItemAtHead(int typeid, string content)
        {
            bool newendpos = false;
            return _AddItem(typeid, content, newendpos ^ reversedirection);
        }

        public void Clear()
        {
            mItemDataList.Clear();

            // Ids restart at 1, so an id issued before Clear can name a different record
            // afterwards.
            mNextitemid = 1;
            SetDirty();
        }

        /// <summary>
        /// Redoes the layout and jumps to the newest end: 0 for a normal list, 1 for a reversed
        /// one. Before the first setup it only stores that target in initialpos.
        /// </summary>
        public void ForceRefreshToEnd()
        {
            if (!mIsFirstsetup)
            {
                CalTotalHeightAndAdjust();
                if (mScrollRect != null)
                    mScrollRect.verticalNormalizedPosition = reversedirection ? 1.0f : 0.0f;
            }
            else
                initialpos = reversedirection ? 1.0f : 0.0f;
        }

        /// <summary>
        /// With a ScrollRect this only stores the limit. Example: with max 5 and 8 records, the id
        /// of logical index 4 is returned after the layout is redone.
        /// </summary>
        public int SetMaxVisibleItemCount(int max)
        {
            MaxVisibleItemCount = max;

            if (mScrollRect == null && mItemDataList.Count != 0)
            {
                // Returns the item id of the last item still shown under the new limit, or 1000000
                // when there is no limit to apply.
                var targetminpos = mItemDataList[Mathf.Min(max, mItemDataList.Count) - 1].itemid;

                SetDirty();
                CalTotalHeightAndAdjust();

                return targetminpos;
            }

            return 1000000;
        }

        public void ModifyItem(int cid, string content, bool forceupdate)
        {
            // Ids start at 1, so cid 0 never names a record and instead means: rebind every live
            // view and scroll to the oldest end, 1 for a normal list and 0 for a reversed one.
            if (cid == 0)
            {
                foreach (var item in mActiveUIList)
                {
                    if (item.cid.alive)
                        item.Bind(item.cid);
                }

                if (!mIsFirstsetup)
                {
                    CalTotalHeightAndAdjust();
                    if (mScrollRect != null)
                        mScrollRect.verticalNormalizedPosition = reversedirection ? 0f : 1.0f;
                }
                else
                    initialpos = reversedirection ? 0f : 1.0f;

                return;
            }

            ChatItemData node;
            int index = mItemDataList.Find(cid, out node);
            if (index < 0)
                return;

            node.content = content;
            // Before the first setup the height is left for Update to measure.
            if (!mIsFirstsetup)
                node.height = mLayoutDataAttr[node.typedid].GetItemHeight(mTextGenerator, node);

            SetDirty();

            // When the last record changes, the layout is redone now and the scroll jumps to 0 so
            // the record stays in view.
            if (index == mItemDataList.Count - 1)
            {
                CalTotalHeightAndAdjust();
                if (mScrollRect != null)
                    mScrollRect.verticalNormalizedPosition = 0;
            }

            // Without forceupdate, views already bound to this record keep their old text until
            // they are rebound.
            if (forceupdate)
            {
                foreach (var item in mActiveUIList)
                {
                    if (item.cid.itemid == cid)
                    {
                        item.Bind(item.cid);
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds live views with their current records; layout and scroll are left unchanged.
        /// </summary>
        public void RefreshNow()
        {
            foreach(var item in mActiveUIList)
            {
                if (item.cid.alive)
                    item.Bind(item.cid);
            }
        }

        /// <summary>
        /// Measured with template 4, or 6 if 4 is missing; 0 if neither exists.
        /// </summary>
        public float GetHeight(int key, string content)
        {
            var td = mLayoutDataAttr[4];
            if (td != null)
                return td.GetHeight(mTextGenerator, key, content);

            td = mLayoutDataAttr[6];
            if (td != null)
                return td.GetHeight(mTextGenerator, key, content);

            return 0;
        }

        /// <summary>
        /// Any view bound to the removed record is recycled on the next Update because the record
        /// is now dead. The list is marked dirty even when no record matches.
        /// </summary>
        public void Remove(int cid)
        {
            ChatItemData node = mItemDataList.Remove(cid);

            SetDirty();
        }

        /// <summary>
        /// The next Update recomputes the layout and repositions all bound views.
        /// </summary>
        public void SetDirty()
        {
            mIsDirty = true;
            bHasCalculatedHeight = false;
        }

        public void SetMaxItemsCount(int maxCount)
        {
            // Values below 1 and the current capacity are ignored.
            if (maxCount < 1 || maxCount == mMaxCount)
                return;

            mMaxCount = maxCount;
            // Shrinking drops the records at the data end, which in a reversed list are the oldest
            // ones.
            mItemDataList.ReSize(maxCount);

            SetDirty();
        }

        /// <summary>
        /// Only one listener is kept; a new call replaces the previous one.
        /// </summary>
        public void SetUICreateListener(UnityAction<int, string, IGameChatUI> OnCreateGameChatUI)
        {
            this.OnCreateGameChatUI = OnCreateGameChatUI;
        }

        /// <summary>
        /// Returns true when there is no ScrollRect or no records.
        /// </summary>
        public bool GetLastItemVisiblity()
        {
            if (mScrollRect != null && mItemDataList.Count > 0)
            {
                bool test;
                if (reversedirection)
                {
                    // In the reversed layout the last item is counted as visible while the content
                    // top sits less than 40 above the viewport.
                    var l = 40f;
                    var r = mCurtrans.anchoredPosition.y + mCurtrans.rect.height;
                    test = l > r;
                }
                else
                {
                    // Example: last ymax 1000, anchored y 700 and viewport height 300 give 960 <
                    // 1000, so the item counts as visible.
                    var l = mItemDataList[mItemDataList.Count - 1].ymax - 40f;
                    var r = mCurtrans.anchoredPosition.y + mViewport.rect.height;
                    test = l < r;
                }

                return test;
            }

            return true;
        }

        public void BeginUpdate()
        {
            // Calling BeginUpdate again while the timer runs does nothing.
            if (mTimerID < 0)
            {
                // Polls every CHECK_TIME seconds; mTimerID >= 0 marks it as running, and _Update
                // ignores ticks after EndUpdate.
                mTimerID = TimerMod.SetTimeout(_Update, CHECK_TIME, true, false);
            }
        }

        public void EndUpdate()
        {
            if (mTimerID >= 0)
            {
                TimerMod.RemoveTimeactionByID(mTimerID);
                mTimerID = -1;
            }
        }
    }
}
