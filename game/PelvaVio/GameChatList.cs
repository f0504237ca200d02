/*
 * Keeps a scrolling chat log in which only the entries inside the viewport have live UI objects.
 * AddItem queues entry data, computes each entry's height from its template and text, and marks
 * the list dirty. Update runs from the TimerMod registration made in BeginUpdate. It lays entries
 * out top to bottom, returns off-screen or dropped entries' UI objects to per-template pools, and
 * binds pooled or newly instantiated copies to entries that have scrolled into view. No text is
 * measured until every template's Text has a font; the first Update that finds this true measures
 * the queued entries and scrolls to the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace PelvaVio
{
    public class GameChatList : GameUIComponent
    {
        /// <summary>
        /// Per-entry record shared between the queue and the UI object currently showing it.
        /// </summary>
        public class ChatItemData
        {
            public string content;
            public int itemid;
            public int typedid;
            public bool showSound;
            public bool showFrame;
            /// <summary>
            /// ymin and ymax are the entry's top and bottom offsets from the content top, in
            /// content units, rebuilt by CalTotalHeightAndAdjust; height is set by
            /// TemplateLayoutData.CalLayoutData.
            /// </summary>
            public float ymin, ymax, height;
            /// <summary>
            /// True while a GameChatUI is bound to this entry, so Update does not bind a second
            /// one.
            /// </summary>
            public bool active = false;
            /// <summary>
            /// Cleared when the entry leaves the queue, so the next Update recycles any UI still
            /// showing it.
            /// </summary>
            public bool alive = true;

        }

        public const string TEMPLATE = "Template";

        /// <summary>
        /// Templates are looked up as children named TEMPLATE + 0 through TEMPLATE + 8 under the
        /// first child, which must be named TEMPLATE.
        /// </summary>
        public const int NUM_TEMPLATE = 9;

        /// <summary>
        /// Entries in display order, oldest first; its length is kept at or below maxinum.
        /// </summary>
        private Queue<ChatItemData> items;
        /// <summary>
        /// One stack of idle UI objects per template index; a stack exists only where that template
        /// was found.
        /// </summary>
        private Stack<GameChatUI>[] pool;
        private bool dirty = false;

        private List<GameChatUI> activeui;
        /// <summary>
        /// Scratch list swapped with activeui in Update so that list can be rebuilt without
        /// allocating.
        /// </summary>
        private List<GameChatUI> _activeui;

        RectTransform viewport;//显示区域
        RectTransform curtrans;
        ScrollRect sr;
        /// <summary>
        /// Content y seen at the last full Update; scrolling less than 0.1 from it without a dirty
        /// flag skips the work.
        /// </summary>
        private float lasty=-1;

        private RectTransform[] template;
        private TemplateLayoutData[] tld;
        TextGenerator tg;
        int[] templatecnt;

        private int maxinum;
        private int mTimerID;
        private int nextitemid;
        /// <summary>
        /// True until the template fonts are ready; while set, AddItem stores entries without
        /// measuring them.
        /// </summary>
        private bool firstsetup;
        /// <summary>
        /// Invoked each time GetChatTemplate instantiates a new copy, with the template index, the
        /// copy's name and its UI wrapper.
        /// </summary>
        private UnityEngine.Events.UnityAction<int, string, IGameChatUI> OnCreateGameChatUI;

        public void SetDirty()
        {
            dirty = true;
        }

        /// <summary>
        /// The timer id guards against registering twice; mTimerID is -1 when nothing is
        /// registered.
        /// </summary>
        public void BeginUpdate()
        {
            if (mTimerID < 0)
            {
                mTimerID = TimerMod.SetTimeout(Update, 0.04f, true, false);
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
        /// <summary>
        /// 添加项
        /// </summary>
        /// <param name="typeid"> 若typeid小于10，为普通聊天记录；若typeid >= 10并且小于100，则为带声音的记录；
        /// 若typeid>=100，为带外框的记录。减去10或100后为真正的typeid</param>
        /// <param name="content">传入的内容，可能是富文本语句</param>
        /// <returns>生成的itemid</returns>
        public int AddItem(int typeid, string content)
        {
            // Example: 105 gives template 5 with a frame, 12 gives template 2 with sound, and 3
            // gives plain template 3. A value of 110 reduces to 10, which is outside the template
            // range, so it is rejected.
            int realTypeid = typeid;
            if (typeid >= 100)
            {
                typeid -= 100;
            }
            else if (typeid >= 10)
            {
                typeid -= 10;
            }

            // A rejected type adds nothing and returns 1 instead of a new id.
            if (typeid < 0 || typeid >= NUM_TEMPLATE || template[typeid] == null)
            {
                Debug.Log("需要的模板类型" + typeid + "在当前层级下不存在。");
                return 1;
            }
            
            ChatItemData cid = new ChatItemData();
            cid.itemid = nextitemid++;
            cid.content = content;
            cid.typedid = typeid;
            cid.showSound = false;
            if (realTypeid >= 10 && realTypeid < 100)
            {
                cid.showSound = true;
            }
            cid.showFrame = false;
            if (realTypeid >= 100)
            {
                cid.showFrame = true;
            }

            // Before the fonts are ready the height stays 0; the first successful Update measures
            // every queued entry.
            if (!firstsetup)
            {
                tld[typeid].CalLayoutData(tg, cid, template[typeid]);
            }
            items.Enqueue(cid);

            // Overflowing entries are only flagged here. Update recycles their UI, and the next
            // height pass shifts the remaining entries up.
            while (items.Count > maxinum)
            {
                ChatItemData chatItemData = items.Dequeue();
                chatItemData.alive = false;
            }

            SetDirty();
            return cid.itemid;
        }

        public void SetMaxItemsCount(int maxinum)
        {
            this.maxinum = maxinum;
        }

        public void Clear()
        {
            foreach (ChatItemData cid in items)
            {
                cid.alive = false;
            }
            items.Clear();
            // Ids restart at 1 after a clear, so ids kept from before the clear may repeat.
            nextitemid = 1;
            SetDirty();
        }


        /// <summary>
        /// Does nothing until the first setup has finished.
        /// </summary>
        public void ForceRefreshToEnd()
        {
            if (!firstsetup)
            {
                CalTotalHeightAndAdjust();
                // A normalized position of 0 is the bottom of the ScrollRect, which shows the
                // newest entry.
                sr.verticalNormalizedPosition = 0;
                // The layout was just recomputed, so dirty is cleared. lasty is offset by 1, well
                // past the 0.1 threshold, so the Update call below still repositions and binds
                // items.
                dirty = false;
                lasty = curtrans.anchoredPosition.y + 1;
                Update();
            }
        }

        /// <summary>
        /// Returns every visible UI object to its pool and remeasures all entries, for example
        /// after text settings change. Clearing active makes Update bind fresh UI to whatever is in
        /// view.
        /// </summary>
        public void Refresh()
        {
            foreach (GameChatUI item in activeui)
            {
                pool[item.cid.typedid].Push(item);
                item.Unbind();
            }
            activeui.Clear();
            foreach (ChatItemData cid in items)
            {
                tld[cid.typedid].CalLayoutData(tg, cid, template[cid.typedid]);
                cid.active = false;
            }
            SetDirty();
            Update();
        }

        public void SetUICreateListener(UnityEngine.Events.UnityAction<int, string, IGameChatUI> OnCreateGameChatUI)
        {
            this.OnCreateGameChatUI = OnCreateGameChatUI;
        }

        protected override void OnInit()
        {
            base.OnInit();
            firstsetup = true;
            items = new Queue<ChatItemData>();
            pool = new Stack<GameChatUI>[NUM_TEMPLATE];
            dirty = false;
            activeui = new List<GameChatUI>();
            _activeui = new List<GameChatUI>();
            // Expects the hierarchy viewport, then an intermediate parent, then this content
            // object; the viewport must carry the ScrollRect.
            viewport = this.gameObject.transform.parent.parent as RectTransform;
            sr = viewport.GetComponent<ScrollRect>();
            curtrans = gameObject.transform as RectTransform;
            lasty = -1;
            GameObject templates = null;
            if (curtrans.childCount > 0)
            {
                Transform temps = curtrans.GetChild(0);
                if (temps != null && temps.name == GameChatList.TEMPLATE)
                {
                    templates = temps.gameObject;
                }
            }
            template = new RectTransform[NUM_TEMPLATE];

            tld = new TemplateLayoutData[NUM_TEMPLATE];
            templatecnt = new int[NUM_TEMPLATE];
            for (int i = 0; i < NUM_TEMPLATE; i++)
            {
                templatecnt[i] = 0;

                // Missing template indices are skipped and leave null in template, tld and pool;
                // AddItem later refuses those types.
                Transform tempT = templates.transform.Find(GameChatList.TEMPLATE + i);
                if (tempT == null)
                {
                    continue;
                }
                pool[i] = new Stack<GameChatUI>();
                template[i] = tempT as RectTransform;
                // Layout data is read once from the untouched template, before the template is
                // moved below.
                tld[i] = GameChatUI.GetTemplateLayoutData(i, this.template[i]);

                //隐藏模板
                template[i].anchoredPosition = new Vector2(template[i].anchoredPosition.x, 1000);
            }
            tg = new TextGenerator();
            // Default cap of 50 entries until SetMaxItemsCount changes it.
            maxinum = 50;
            mTimerID = -1;

            nextitemid = 1;
        }
        /// <summary>
        /// Reuses a pooled object when one exists; otherwise it clones the template under the
        /// content transform. The create listener is called without a null check, so it must be set
        /// before the first clone is made.
        /// </summary>
        private GameChatUI GetChatTemplate(int typeid)
        {
            if (pool[typeid].Count > 0)
            {
                return pool[typeid].Pop();
            }
            else
            {
                GameChatUI item = new GameChatUI();
                Transform tt = UnityEngine.GameObject.Instantiate(template[typeid].transform);
                // The scale is saved before SetParent and written back afterwards so the clone
                // keeps the template's local scale.
                Vector3 ls = tt.localScale;
                tt.SetParent(curtrans);
                // The names run template{type}_{n}, with n counting clones per type, for example
                // template2_0, template2_1.
                tt.name = string.Format("template{0}_{1}", typeid, templatecnt[typeid]++);
                tt.localScale = ls;
                tt.localPosition = Vector3.zero;
                tt.localRotation = Quaternion.identity;
                item.Init(tt, this);
                OnCreateGameChatUI(typeid, tt.name, item);
                return item;
            }
        }


        /// <summary>
        /// 计算出总高度并设置内容区域的高度
        /// </summary>
        private float CalTotalHeightAndAdjust()
        {
            float ybase = 0;
            foreach (ChatItemData cid in items)
            {
                cid.ymin = ybase;
                ybase += cid.height;
                cid.ymax = ybase;
            }
            curtrans.anchoredPosition = new Vector2(curtrans.anchoredPosition.x, curtrans.anchoredPosition.y);
            curtrans.sizeDelta = new Vector2(curtrans.sizeDelta.x, ybase);
            return ybase;

        }




        /// <summary>
        /// Runs the first-setup check until every template Text that exists has a font. After that,
        /// it runs only when the list is dirty or the content has scrolled at least 0.1 since the
        /// last pass.
        /// </summary>
        void Update()
        {
            if (firstsetup)
            {
                bool allok = true;
                // Templates without layout data, or whose layout data has no Text (types 0 and 8),
                // do not block setup.
                for (int i = 0; i < GameChatList.NUM_TEMPLATE; i++)
                {
                    if(tld[i]==null)
                    {
                        continue;
                    }
                    Text text = tld[i].contenttext;
                    if (text != null && text.font == null)
                    {
                        allok = false;
                        break;
                    }
                }
                if (allok)
                {
                    firstsetup = false;
                    foreach (ChatItemData cid in items)
                    {
                        tld[cid.typedid].CalLayoutData(tg, cid, template[cid.typedid]);
                    }
                    ForceRefreshToEnd();
                    return;
                }
                else
                {
                    return;
                }
            }

            const float UPDATE_MIN_DODGE = 0.1f;
            if (!dirty)
            {
                if (Math.Abs(curtrans.anchoredPosition.y - lasty) < UPDATE_MIN_DODGE)
                {
                    return;
                }
            }
            lasty = curtrans.anchoredPosition.y;


            if (dirty)
            {
                CalTotalHeightAndAdjust();
            }
            dirty = false;


            // The content's y grows as the user scrolls down, so the visible span in entry
            // coordinates runs from ytop to ytop plus the viewport height. For example, y 100 with
            // a viewport 300 tall shows entries overlapping 100–400, so an entry spanning 380–420
            // stays visible and one ending at 90 is recycled.
            float ytop = curtrans.anchoredPosition.y;
            float ybottom = ytop + viewport.rect.height;
            _activeui.Clear();
            float expand = 0.0f;

            //判断哪些活动对象要返回缓存池
            foreach (GameChatUI item in activeui)
            {
                // Dropped entries are recycled even if they still overlap the view. Items that are
                // kept are repositioned, because a height pass may have moved their entry.
                if (!item.cid.alive || item.cid.ymax < (ytop - expand) || item.cid.ymin > (ybottom + expand))
                {
                    pool[item.cid.typedid].Push(item);

                    item.Unbind();
                }
                else
                {
                    // Entries sit at negative y, below the content's top edge.
                    item.curtrans.anchoredPosition = new Vector2(item.curtrans.anchoredPosition.x, -item.cid.ymin);
                    _activeui.Add(item);
                }
            }
            //交换
            List<GameChatUI> t = _activeui;
            _activeui = activeui;
            activeui = t;

            //激活新对象
            foreach (ChatItemData cid in items)
            {
                // An entry already bound from the pass above is skipped, so each visible entry
                // gets exactly one UI object.
                if (cid.active ||
                    (cid.ymax < (ytop - expand) || cid.ymin > (ybottom + expand)))
                {
                    continue;
                }
                GameChatUI chatui = GetChatTemplate(cid.typedid);
                chatui.Bind(cid);
                chatui.curtrans.anchoredPosition = new Vector2(chatui.curtrans.anchoredPosition.x, -chatui.cid.ymin);
                activeui.Add(chatui);
            }

        }

        //每个模板对于聊天内容所需要的数据
        private class TemplateLayoutData
        {
            /// <summary>
            /// basetextwidth is the widest the text may be, and basetextheight is the text height
            /// the template already makes room for. baseheight is the template's own row height.
            /// </summary>
            public float basetextwidth;
            public float basetextheight;
            public float baseheight;
            public Text contenttext;
            public RectTransform compBack;
            public CALTATRA.AdvancedText adv;
            /// <summary>
            /// Writes cid.height. Text is first measured on one unconstrained line to find its
            /// natural width, capped at basetextwidth, then measured again at that width for the
            /// wrapped height; both results are divided by pixelsPerUnit to get UI units.
            /// </summary>
            public void CalLayoutData(TextGenerator tg, ChatItemData cid, RectTransform template)
            {
                string content = cid.content;
                if (adv != null)
                {
                    // Measurement uses the parsed form of the content when the Text is an
                    // AdvancedText.
                    content = adv.FastTextParse(content);
                }
                //类型0或者8直接返回模板高度
                if (cid.typedid == 0 || cid.typedid == 8)
                {
                    cid.height = baseheight;
                    return;
                }
                //以下是用来获取当前模板文本实际应该占有的高度
                TextGenerationSettings tgs = contenttext.GetGenerationSettings(Vector2.zero);
                float nw = tg.GetPreferredWidth(content, tgs) / contenttext.pixelsPerUnit;
                float exw = basetextwidth;//文本的真实宽度
                if (nw < basetextwidth)
                {
                    exw = nw;
                }
                //如果文本的真实宽度小于最大宽度，就按文本宽度计算高度
                tgs = contenttext.GetGenerationSettings(new Vector2(exw, 0));
                float neh = tg.GetPreferredHeight(content, tgs) / contenttext.pixelsPerUnit;
                //因为是整个文本的高度，加上声音部分
                if (cid.showSound)
                {
                    neh += 25;
                }
                // Example: baseheight 60, basetextheight 30 and a wrapped height of 50 give 60 +
                // 20 + 10 = 90. Text shorter than basetextheight adds nothing beyond the fixed 10.
                cid.height = baseheight + Math.Max(0, neh - basetextheight) + 10;

                //考虑模板的缩放
                cid.height *= template.localScale.y;

            }
        }

        //每个模板的ui控制
        private class GameChatUI : IGameChatUI
        {
            public static readonly float ICON_WIDTH = 76f;

            public ChatItemData cid;
            public RectTransform curtrans;
            private GameObject curgo;
            private GameChatList parent;

            public virtual void Init(Transform _root, GameChatList parent)
            {
                curgo = _root.gameObject;
                curtrans = _root as RectTransform;
                cid = null;

                this.parent = parent;
            }

            /// <summary>
            /// Taking an entry releases the entry bound before, marks the new one active, shows the
            /// object and passes the item id to the _Bind hook when one is set.
            /// </summary>
            public void Bind(ChatItemData cid)
            {
                if (this.cid != null)
                {
                    this.cid.active = false;
                }
                this.cid = cid;
                cid.active = true;
                curgo.SetActive(true);
                if (_Bind != null)
                {
                    _Bind(cid.itemid);
                }
            }

            /// <summary>
            /// Must only be called while an entry is bound, because it reads cid.itemid and
            /// cid.active. It clears the bond and hides the object.
            /// </summary>
            public void Unbind()
            {
                if (_Unbind != null)
                {
                    _Unbind(cid.itemid);
                }
                cid.active = false;
                cid = null;
                curgo.SetActive(false);
            }

            //**********************************
            //获取当前模板的数据
            //**********************************
            public static TemplateLayoutData GetTemplateLayoutData(int typedid, RectTransform template)
            {
                RectTransform t1, t2, compBack, t3, t4;
                LayoutGroup lg;
                TemplateLayoutData tld = new TemplateLayoutData();
                switch (typedid)
                {
                    case 0:
                        tld.baseheight = template.sizeDelta.y;
                        tld.adv = null;
                        break;
                    case 1:
                        tld.baseheight = template.sizeDelta.y;
                        t1 = template.Find("Icon-Image") as RectTransform;
                        t2 = template.Find("Red") as RectTransform;
                        lg = template.Find("Image-TaRen/ChatMsgBg").GetComponent<LayoutGroup>();
                        Transform t6 = template.Find("Image_jisuan");
                        // The width of the optional Image_jisuan child is subtracted from the text
                        // width only when that child exists.
                        float otherBarHor = 0;
                        if (t6 != null)
                        {
                            otherBarHor = t6.GetComponent<RectTransform>().sizeDelta.x;
                        }
                        compBack = template.Find("Image-TaRen") as RectTransform;
                        tld.compBack = compBack;
                        t3 = template.Find("Image-TaRen/SystemBackTaRen") as RectTransform;
                        {
                            // The text width is the template width minus that side child,
                            // ICON_WIDTH and the message background's horizontal padding.
                            tld.basetextwidth = template.sizeDelta.x - otherBarHor - ICON_WIDTH - lg.padding.left - lg.padding.right;
                            tld.basetextheight = template.sizeDelta.y - 26.876f - lg.padding.top - lg.padding.bottom;
                        }
                        tld.contenttext = template.Find("Image-TaRen/ChatMsgBg/ChatMsgText").GetComponent<Text>();
                        tld.adv = tld.contenttext as CALTATRA.AdvancedText;
                        break;
                    case 2:
                        tld.baseheight = template.sizeDelta.y;
                        t1 = template.Find("Icon-Image") as RectTransform;
                        t2 = template.Find("Red") as RectTransform;
                        lg = template.Find("Image-ZiJi/ChatMsgBg").GetComponent<LayoutGroup>();
                        Transform t5 = template.Find("Image_jisuan");
                        float skillBarHor = 0;
                        if (t5 != null)
                        {
                            skillBarHor = t5.GetComponent<RectTransform>().sizeDelta.x;
                        }
                        compBack = template.Find("Image-ZiJi") as RectTransform;
                        tld.compBack = compBack;
                        t3 = template.Find("Image-ZiJi/SystemBackZiji") as RectTransform;
                        {
                            tld.basetextwidth = template.sizeDelta.x - skillBarHor - ICON_WIDTH - lg.padding.left - lg.padding.right;
                            tld.basetextheight = template.sizeDelta.y - 26.876f - lg.padding.top - lg.padding.bottom;
                        }
                        tld.contenttext = template.Find("Image-ZiJi/ChatMsgBg/ChatMsgText").GetComponent<Text>();
                        tld.adv = tld.contenttext as CALTATRA.AdvancedText;
                        break;
                    case 3:
                        tld.baseheight = template.sizeDelta.y;
                        t4 = template.Find("SystemBack/Text") as RectTransform;
                        tld.basetextwidth = t4.sizeDelta.x;
                        // The text's y offset inside the template, usually negative, is added to
                        // the template height to get the room left for the text.
                        tld.basetextheight = template.sizeDelta.y + t4.anchoredPosition.y;
                        tld.contenttext = t4.GetComponent<Text>();
                        tld.adv = tld.contenttext as CALTATRA.AdvancedText;
                        break;
                    case 4:
                        tld.baseheight = template.sizeDelta.y;
                        t4 = template.Find("SystemBack/Text") as RectTransform;
                        tld.basetextwidth = t4.sizeDelta.x;
                        tld.basetextheight = template.sizeDelta.y + t4.anchoredPosition.y;
                        tld.contenttext = t4.GetComponent<Text>();
                        tld.adv = tld.contenttext as CALTATRA.AdvancedText;
                        break;
                    case 5:
                        lg = template.GetComponent<LayoutGroup>();
                        compBack = template.Find("Image-TaRen") as RectTransform;
                        tld.compBack = compBack;
                        t3 = template.Find("Image-TaRen/SystemBackTaRen/Text") as RectTransform;
                        t4 = template.Find("Image-TaRen/ChatMsgBg/ChatMsgText") as RectTransform;
                        // Template 5 uses a fixed base height of 80 rather than the template's own
                        // size.
                        tld.baseheight = 80;
                        tld.basetextwidth = t4.sizeDelta.x;
                        tld.basetextheight = tld.baseheight - lg.padding.top - lg.padding.bottom - t3.sizeDelta.y;
                        tld.contenttext = t4.GetComponent<Text>();
                        tld.adv = tld.contenttext as CALTATRA.AdvancedText;
                        break;
                    case 6:
                        tld.baseheight = template.sizeDelta.y;
                        t4 = template.Find("SystemBack/Text") as RectTransform;
                        tld.basetextwidth = t4.sizeDelta.x;
                        tld.basetextheight = template.sizeDelta.y + t4.anchoredPosition.y;
                        tld.contenttext = t4.GetComponent<Text>();
                        tld.adv = tld.contenttext as CALTATRA.AdvancedText;
                        break;
                    case 7:
                        tld.baseheight = template.sizeDelta.y;
                        t1 = template.Find("Icon-Image") as RectTransform;
                        t2 = template.Find("Red") as RectTransform;
                        lg = template.Find("Image-TaRen/ChatMsgBg").GetComponent<LayoutGroup>();
                        compBack = template.Find("Image-TaRen") as RectTransform;
                        tld.compBack = compBack;
                        t3 = template.Find("Image-TaRen/SystemBackTaRen") as RectTransform;
                        {
                            tld.basetextwidth = template.sizeDelta.x - 80 - 40 - lg.padding.left - lg.padding.right;
                            tld.basetextheight = template.sizeDelta.y - 26.876f - lg.padding.top - lg.padding.bottom;
                        }
                        tld.contenttext = template.Find("Image-TaRen/ChatMsgBg/ChatMsgText").GetComponent<Text>();
                        tld.adv = tld.contenttext as CALTATRA.AdvancedText;
                        break;
                    case 8:
                        tld.baseheight = template.sizeDelta.y + 30;
                        tld.adv = null;
                        break;
                    default:
                        break;
                }
                return tld;
            }
        }
    }
}
