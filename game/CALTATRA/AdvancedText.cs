using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace CALTATRA {
    /// <summary>
    /// Text with hyperlinks. Setting text keeps the source (OriginalText) and shows it with every
    /// &lt;a href=name&gt;label&lt;/a&gt; turned into the label in linkColor; a click on a label raises
    /// OnClick with its name. With auto set, the height follows the text.
    /// </summary>
    public class AdvancedText : Text, IPointerClickHandler {

        [Serializable] public class HrefClickEvent : UnityEvent<string> { }

        static readonly Regex HrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
        static readonly Regex TagRegex = new Regex(@"</?(b|i|size|color|material|quad)(=[^>]*)?>");

        public HrefClickEvent OnClick = new HrefClickEvent();
        public Color32 linkColor = new Color32(61, 155, 255, 255);
        /// <summary>Height follows the text whenever it is set.</summary>
        public bool auto;
        /// <summary>The picture set the text's pictures are taken from.</summary>
        public int SetId { get; set; }
        /// <summary>The mask clipping this text, set by the mask.</summary>
        public FixRectMask2D Mask { get; set; }

        private readonly List<HrefInfo> mHrefs = new List<HrefInfo>();
        private string mOriginal;
        private bool mClickedLink;
        private float mStartPixelsPerUnit;

        /// <summary>The text as set, with its link markup (the shown text when none was set through text).</summary>
        public string OriginalText { get { return mOriginal ?? base.text; } }

        /// <summary>The canvas scale at Start (the current one before Start).</summary>
        public float pixelsPerUnit_when_start { get { return mStartPixelsPerUnit > 0f ? mStartPixelsPerUnit : pixelsPerUnit; } }

        public override string text {
            get { return base.text; }
            set {
                mOriginal = value ?? string.Empty;
                base.text = Parse(mOriginal, mHrefs);
                if (auto) rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, preferredHeight);
            }
        }

        protected override void Start() {
            base.Start();
            mStartPixelsPerUnit = pixelsPerUnit;
        }

        /// <summary>The text as it is shown, links turned into colored labels, without recording them.</summary>
        public string FastTextParse(string content) {
            return Parse(content, null);
        }

        /// <summary>Whether the last click on this text hit a link.</summary>
        public bool IsClickHyperLinkContent() {
            return mClickedLink;
        }

        string Parse(string content, List<HrefInfo> hrefs) {
            if (hrefs != null) hrefs.Clear();
            if (string.IsNullOrEmpty(content)) return content ?? string.Empty;
            StringBuilder sb = new StringBuilder();
            int last = 0;
            string color = ColorUtilityHex(linkColor);
            foreach (Match m in HrefRegex.Matches(content)) {
                sb.Append(content, last, m.Index - last);
                HrefInfo info = hrefs != null ? new HrefInfo { name = m.Groups[1].Value.Trim('"', '\''), color = linkColor } : null;
                if (info != null) info.startIndex = Visible(sb.ToString()).Length;
                sb.Append("<color=#").Append(color).Append('>').Append(m.Groups[2].Value).Append("</color>");
                if (info != null) {
                    info.endIndex = Visible(sb.ToString()).Length;
                    hrefs.Add(info);
                }
                last = m.Index + m.Length;
            }
            sb.Append(content, last, content.Length - last);
            return sb.ToString();
        }

        static string ColorUtilityHex(Color32 c) {
            return c.r.ToString("X2") + c.g.ToString("X2") + c.b.ToString("X2") + c.a.ToString("X2");
        }

        string Visible(string s) {
            return supportRichText ? TagRegex.Replace(s, "") : s;
        }

        public void OnPointerClick(PointerEventData eventData) {
            mClickedLink = false;
            Vector2 lp;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out lp))
                return;
            BuildBoxes();
            foreach (HrefInfo info in mHrefs) {
                foreach (Rect box in info.boxes) {
                    if (box.Contains(lp)) {
                        mClickedLink = true;
                        OnClick.Invoke(info.name);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Places each link's characters as the text is laid out: a character half the font size
        /// wide (a full-width one as wide as the size), lines 1.15 sizes high, wrapped at the rect's
        /// width, aligned by the text anchor. One box per link per line.
        /// </summary>
        void BuildBoxes() {
            string vis = Visible(base.text);
            Rect r = rectTransform.rect;
            float size = fontSize, lineH = size * 1.15f * (lineSpacing == 0f ? 1f : lineSpacing);
            bool wrap = horizontalOverflow == HorizontalWrapMode.Wrap;
            float[] xs = new float[vis.Length + 1];
            int[] line = new int[vis.Length + 1];
            List<float> widths = new List<float>();
            float x = 0f;
            int ln = 0;
            for (int i = 0; i < vis.Length; i++) {
                char c = vis[i];
                if (c == '\n') { widths.Add(x); xs[i] = x; line[i] = ln; x = 0f; ln++; continue; }
                float cw = IsWide(c) ? size : size * 0.5f;
                if (wrap && x > 0f && x + cw > r.width) { widths.Add(x); x = 0f; ln++; }
                xs[i] = x; line[i] = ln;
                x += cw;
            }
            widths.Add(x);
            xs[vis.Length] = x; line[vis.Length] = ln;
            Vector2 pivot = GetTextAnchorPivot(alignment);
            float top = r.yMax - (r.height - widths.Count * lineH) * (1f - pivot.y);
            foreach (HrefInfo info in mHrefs) {
                info.boxes.Clear();
                int start = Mathf.Clamp(info.startIndex, 0, vis.Length), end = Mathf.Clamp(info.endIndex, 0, vis.Length);
                int i = start;
                while (i < end) {
                    int l = line[i], j = i;
                    while (j < end && line[j] == l && vis[j] != '\n') j++;
                    float left = r.xMin + (r.width - widths[l]) * pivot.x;
                    float x1 = j < vis.Length && line[j] == l ? xs[j] : widths[l];
                    if (j > i) info.boxes.Add(new Rect(left + xs[i], top - (l + 1) * lineH, x1 - xs[i], lineH));
                    i = j == i ? j + 1 : j;
                }
            }
        }

        static bool IsWide(char c) {
            return c >= 0x1100 && (c <= 0x115F || c >= 0x2E80 && c <= 0xA4CF || c >= 0xAC00 && c <= 0xD7A3
                || c >= 0xF900 && c <= 0xFAFF || c >= 0xFE30 && c <= 0xFE4F || c >= 0xFF00 && c <= 0xFF60 || c >= 0xFFE0 && c <= 0xFFE6);
        }
    }
}
