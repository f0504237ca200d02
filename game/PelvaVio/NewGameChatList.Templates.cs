/*
 * Measures chat list items so their heights are known before layout, and binds reusable item views
 * to chat data. TemplateLayoutData reads one template's layout once in its constructor, choosing
 * what to cache by a type id, and later sizes message text with a TextGenerator against those
 * cached measurements. GameChatUI wraps one item view: Init must run first to cache its GameObject
 * and RectTransform, then Bind and Unbind attach and detach a ChatItemData, flip its active flag
 * and call optional callbacks with the item id. For types 3, 4 and 7, Bind applies the height
 * stored in the ChatItemData to the view.
 */
using System;
using System.Runtime;
using UnityEngine;
using UnityEngine.UI;
using MCGMath;
using MUEngine;
using MUCore;
using MUTransform;
using CALTATRA;
using MUPreference;
using MUMessage;
using PelvaVio;
using WNLogin;
using MUModel.CustomerApi;


namespace PelvaVio
{
    //UI数据组件
    internal class TemplateLayoutData
    {
        /// <summary>
        /// Height of an item whose text fits within basetextheight; for types 0, 9 and 10 it is
        /// simply the template's own height.
        /// </summary>
        private readonly float baseheight;
        /// <summary>
        /// Text height already covered by baseheight; only text taller than this grows the item.
        /// </summary>
        private readonly float basetextheight;
        /// <summary>
        /// Width the message text wraps at when its height is measured.
        /// </summary>
        private readonly float basetextwidth;

        //种类4额外信息,种类1/2额外信息,缺了就是type3
        private readonly float voiceheight;
        /// <summary>
        /// The Text component that GetItemHeight and the type 4 branch of GetHeight measure.
        /// </summary>
        public readonly Text contenttext;
        /// <summary>
        /// Same object as contenttext when that is an AdvancedText, otherwise null; this decides
        /// whether markup is run through FastTextParse and which pixels-per-unit value is used.
        /// </summary>
        private readonly AdvancedText contentadv;
        private readonly RectTransform template;
        private readonly int typeid;
        //种类6额外信息
        private readonly AdvancedText[] othertext;
        /// <summary>
        /// Parallel to othertext: the wrap width for each of those texts, read from its rect.
        /// </summary>
        private readonly float[] widths;
        private readonly float[] heights;
        public TemplateLayoutData( int _typeid,RectTransform _template )
        {
            template = _template;
            typeid = _typeid;
            voiceheight = 0;
            // Each case finds children by fixed paths, so a renamed child leaves Find returning
            // null and construction throws on the following component access.
            switch (typeid)
            {
                case 0:
                case 9:
                case 10:
                    baseheight = template.sizeDelta.y;
                    contentadv = null;
                    break;
                case 1:
                {
                    baseheight = 80;
                    var hv = template.Find("Image-TaRen/ChatMsgBg").GetComponent<HorizontalOrVerticalLayoutGroup>();
                    var frame = template.Find("Image-TaRen") as RectTransform;
                    basetextwidth = frame.sizeDelta.x - hv.padding.left - hv.padding.right;
                    // The constants and the group's vertical padding are subtracted from the
                    // 80-unit base, leaving the text height that fits without growing the item.
                    basetextheight = 80 - 6 - 17f - 0.27f - hv.padding.top - hv.padding.bottom;

                    contenttext = template.Find("Image-TaRen/ChatMsgBg/ChatMsgText").GetComponent<Text>();
                    contentadv = contenttext as AdvancedText;
                    // Extra height added when a type 1 or 2 message is flagged as voice: 25 plus
                    // the layout group's spacing between children.
                    voiceheight = 25f + hv.spacing;
                }
                    break;
                case 2:
                {
                    baseheight = 80;
                    var hv = template.Find("Image-ZiJi/ChatMsgBg").GetComponent<HorizontalOrVerticalLayoutGroup>();
                    var frame = template.Find("Image-ZiJi") as RectTransform;
                    basetextwidth = frame.sizeDelta.x - hv.padding.left - hv.padding.right;
                    basetextheight = 80 - 6 - 17f - 0.27f - hv.padding.top - hv.padding.bottom;

                    contenttext = template.Find("Image-ZiJi/ChatMsgBg/ChatMsgText").GetComponent<Text>();
                    contentadv = contenttext as AdvancedText;
                    voiceheight = 25f + hv.spacing;
                }
                    break;
                case 3:
                    {
                        baseheight = template.sizeDelta.y;
                        var frame = template.Find("SystemBack/Text") as RectTransform;
                        basetextwidth = frame.sizeDelta.x;
                        basetextheight = 24.017f;

                        contenttext = frame.GetComponent<Text>();
                        contentadv = contenttext as AdvancedText;
                    }
                    break;
                case 4:
                    {
                        var frame = template.Find("Text") as RectTransform;

                        // With basetextheight 0, a type 4 item is 3 plus the full measured text
                        // height.
                        baseheight = 3;
                        basetextwidth = frame.rect.width;
                        basetextheight = 0f;

                        contenttext = frame.GetComponent<Text>();
                        contentadv = contenttext as AdvancedText;
                    }
                    break;
                case 5:
                    {
                        var hv = template.GetComponent<HorizontalOrVerticalLayoutGroup>();
                        var taren = template.Find("Image-TaRen/SystemBackTaRen/Text") as RectTransform;
                        var content = template.Find("Image-TaRen/ChatMsgBg/ChatMsgText") as RectTransform;

                        baseheight = 80;
                        basetextwidth = content.sizeDelta.x;
                        // Text room is the base height minus the group's vertical padding and the
                        // height of the header text above the message.
                        basetextheight = baseheight - hv.padding.top - hv.padding.bottom - taren.sizeDelta.y;

                        contenttext = content.GetComponent<Text>();
                        contentadv = contenttext as AdvancedText;
                    }
                    break;
                case 6:
                    {
                        // Order matters: GetHeight uses these indexes as keys 0 to 2.
                        string[] names ={ "Image-Layout/Text-Content",// 1
                                        "Image-Layout/Image-Bottom/Image-BackGround/Tex-Zan",// 3
                                        "Image-Layout/Image-Bottom/Image-BackGround/Image-Bottom/Content/Template/Template7/Text-Message"// 7
                                   };
                        //other text 数据
                        othertext = new AdvancedText[names.Length];
                        widths = new float[names.Length];
                        for (int i = 0; i < names.Length; ++i)
                        {
                            var rt = template.Find(names[i]) as RectTransform;
                            othertext[i] = rt.GetComponent<AdvancedText>();
                            widths[i] = rt.rect.width;
                        }

                        //额外计算数据 0->top+pad/1->tex-height/2->image-height/3->『vertial spacing 1』/4->top+『vertial spacing 1』/5->『vertical spacing 2』/
                        //6->『horizontal or vertical spacing 2』/7->button-height/8->image-yuyin-height
                        heights = new float[9];
                        var bottomRt = template.Find("Image-Layout/Image-Bottom/Image-BackGround") as RectTransform;
                        var bottom = bottomRt.GetComponent<VerticalLayoutGroup>();
                        heights[0] = bottom.padding.top + bottom.padding.bottom;

                        // Positions are negated because the offsets run downward as negative
                        // anchored y values.
                        heights[1] = -((othertext[1].transform.parent as RectTransform).anchoredPosition.y);
                        heights[2] = template.Find("Image-Layout/Image-Photos").GetComponent<LayoutElement>().preferredHeight;
                        var layoutVG = template.Find("Image-Layout") as RectTransform;
                        heights[3] = layoutVG.GetComponent<VerticalLayoutGroup>().spacing;
                        heights[4] = -layoutVG.anchoredPosition.y;

                        var hashmenuRT = template.Find("Button-SanDian") as RectTransform;
                        // Downward offset of the menu button plus its height.
                        heights[5] = -hashmenuRT.anchoredPosition.y + hashmenuRT.sizeDelta.y;
                        heights[6] = bottom.spacing;
                        heights[7] = (bottomRt.Find("Image-Bottom/Content/Button") as RectTransform).rect.height;
                        heights[8] = (template.Find("Image-Layout/Image-YuYin") as RectTransform).rect.height;
                       
                    }
                    break;
                case 7:
                    break;
                default:
                    break;
            }
        }
        public float GetItemHeight(TextGenerator tg, ChatItemData cid)
        {
            // Types 0 and above 8 have a fixed height and need no text measurement.
            if (typeid == 0 || typeid > 8)
            {
                return (baseheight);
            }

            var msg = cid.content;
            if (typeid == 6 || typeid == 7)
            {
                // Types 6 and 7 carry their precomputed height as the content string; float.Parse
                // throws on text that is not a number in the current culture.
                return (float.Parse(msg));
            }

            float voicehight = 0f;
            if (!string.IsNullOrEmpty(msg))
            {
                if (typeid == 1 || typeid == 2)
                {
                    // For types 1 and 2 the first character is a flag, '1' meaning voice, and is
                    // removed before measuring even when it is not '1'.
                    if (msg[0] == '1')
                    {//使用了语音
                        voicehight = voiceheight;
                    }
                    msg = msg.Substring(1);
                }
                if (contentadv != null)
                    msg = contentadv.FastTextParse(msg);
               
                var tvs = contenttext.GetGenerationSettings(Vector2.zero);
                // Text is generated at this scale and the result divided back by it, so the height
                // is in layout units.
                var ppu = contentadv != null ? contentadv.pixelsPerUnit_when_start : contenttext.pixelsPerUnit;
                tvs.scaleFactor = ppu;
                // Fixing the width makes the generator wrap lines and report the resulting height.
                tvs.generationExtents.x = basetextwidth;//限制宽度计算高度
                var pis = tg.GetPreferredHeight(msg, tvs);
                var curh = pis / ppu;
                voicehight += curh;
            }

            // 4、返回最后的
            var rets = baseheight + Math.Max(0, voicehight - basetextheight);

            // 5、Scale 修正
            rets *= template.localScale.y;

            // Example: baseheight 80, text measuring basetextheight + 30 and a voice flag give 80
            // + 30 + voiceheight, then times localScale.y; text shorter than basetextheight leaves
            // 80 times the scale.
            return (rets);
        }


        //设备长宽固定时,预算出的单个文本宽和高
        public float GetHeight(TextGenerator tg, int key, string content)
        {
            // Type 4 asks for the unwrapped width of the text instead of a height.
            if (typeid == 4)
            {
                if (contentadv != null)
                    content = contentadv.FastTextParse(content);
                TextGenerationSettings info = contenttext.GetGenerationSettings(new Vector2(0, 0));
                var ppu = contentadv != null ? contentadv.pixelsPerUnit_when_start : contenttext.pixelsPerUnit;
                info.scaleFactor = ppu;
                //不限制宽度,计算宽度
                var tasdasd = tg.GetPreferredWidth(content, info) / ppu;
                return (tasdasd);
            }

            // Keys 0 to 2 measure one of othertext, keys 3 to 11 return heights[key - 3], and
            // anything else returns 0; othertext and heights are only filled by the type 6
            // constructor. For example, key 5 returns heights[2], the photo area's preferred
            // height.
            if (key < 0 || key >= othertext.Length + heights.Length)
                return (0f);
            if (key >= othertext.Length)
                return (heights[key - othertext.Length]);

            float ret = 0f;
           var curtext = othertext[key];
            content = curtext.FastTextParse(content);
            // Width is fixed at that text's cached rect width so the generator wraps and reports
            // height.
            TextGenerationSettings tvs = curtext.GetGenerationSettings(new Vector2(widths[key], 0));//限制宽度计算高度
            tvs.scaleFactor = othertext[key].pixelsPerUnit_when_start;
            ret = tg.GetPreferredHeight(content, tvs) / curtext.pixelsPerUnit_when_start;
            return (ret);
        }
    }
    /// <summary>
    /// One reusable list item view; Init must run before Bind, and Bind before Unbind, since Unbind
    /// reads this.cid.
    /// </summary>
    internal class GameChatUI : IGameChatUI
    {
        //节点绑定数据
        public ChatItemData cid;

        // 节点
        public RectTransform curtrans;

        // 父亲
        GameObject curgo;
        NewGameChatList parent;

        // 构造
        public GameChatUI()
        {
        }

        // 初始化
        public virtual void Init(Transform _root, NewGameChatList parent)
        {
            this.curgo = _root.gameObject;
            this.curtrans = _root as RectTransform;
            this.cid = null;
            this.parent = parent;
        }

        // 绑定数据
        public void Bind(ChatItemData cid)
        {
            this.cid = cid;
            //设定非屏蔽
            this.cid.active = true;
            curgo.SetActive(true);
            // These types get their height written to the view from cid.height; other types keep
            // the height the view already has.
            if (cid.typedid == 3 || cid.typedid == 4 || cid.typedid == 7)
            {//固定长度
                curtrans.sizeDelta = new Vector2(curtrans.sizeDelta.x, cid.height);
            }
            if (_Bind != null)
            {
                // Optional hook so item-specific setup runs after the view is shown and sized.
                _Bind(cid.itemid);
            }
        }
        //反绑定数据
        public void Unbind()
        {
            if (_Unbind != null)
            {
                _Unbind(this.cid.itemid);
            }
            //设定屏蔽
            this.cid.active = false;
            // The view stays active and is moved to y 1000 instead of being hidden with
            // SetActive(false); the next Bind activates it again, and its position is not set
            // there.
            curtrans.anchoredPosition = new Vector2(curtrans.anchoredPosition.x, 1000);

        }
    }
}
