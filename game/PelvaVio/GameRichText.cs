/*
 * Drives an AdvancedText label: it forwards hyperlink clicks, texture id, auto-adapt and enable
 * switches to that component, and measures how large given content would render. Sizing runs the
 * label's own parser on the content and then asks a TextGenerator to measure it, first for width
 * and then for height at that width. Three UIProperty keys are mapped onto these setters once the
 * base text component has declined a key.
 */
using CALTATRA;
using UnityEngine;
using UnityEngine.Events;

namespace PelvaVio
{
    public class GameRichText : GameTextComponent
    {
        TextGenerator tg;

        protected override void OnInit()
        {
            base.OnInit();
            label = GetComponent<AdvancedText>();
            // One generator is created per component and reused for every size query.
            tg = new TextGenerator();
        }

        /// <summary>
        /// Every earlier click listener is removed first, so only the latest callback receives the
        /// clicked link string.
        /// </summary>
        public void AddClickHyperLink(UnityEngine.Events.UnityAction<string> call)
        {
            (label as AdvancedText).OnClick.RemoveAllListeners();
            (label as AdvancedText).OnClick.AddListener(call);
        }

        /// <summary>
        /// Width is measured unconstrained and clamped, then height is measured wrapped at that
        /// width. For example, a preferred width of 500 pixels at 2 pixels per unit gives 250;
        /// clamped to 100..200 that is 200, and the height is measured for a 200-wide box. Null
        /// content is measured as empty.
        /// </summary>
        public Vector2 GetAdvancedTextSize(string content, float minWidth, float maxWidth)
        {
            if (string.IsNullOrEmpty(content))
            {
                content = string.Empty;
            }
            content = (label as AdvancedText).FastTextParse(content);
            TextGenerationSettings setting = label.GetGenerationSettings(Vector2.zero);
            float width = tg.GetPreferredWidth(content, setting) / label.pixelsPerUnit;
            width = Mathf.Clamp(width, minWidth, maxWidth);
            setting = label.GetGenerationSettings(new Vector2(width, 0.0f));
            float height = tg.GetPreferredHeight(content, setting) / label.pixelsPerUnit;
            return new Vector2(width, height);
        }
        
        public bool IsClickHyperLinkContent()
        {
            return (label as AdvancedText).IsClickHyperLinkContent();
        }

        public void SetTextureId(int id)
        {
            (label as AdvancedText).SetId = id;
        }
        public void SetAutoAdapt(bool isAuto)
        {
            (label as AdvancedText).auto = isAuto; 
        }

        public void SetAdvanceTextEnable(bool isEnable)
        {
            (label as AdvancedText).enabled = isEnable;
        }

        /// <summary>
        /// The base class sees the key first; val must be a bool for the two switches and an
        /// int-parsable value for the texture id.
        /// </summary>
        protected override bool SetPropertyImpl(UIProperty key, object val)
        {
            bool ret = base.SetPropertyImpl(key, val);
            if (ret)
            {
                return true;
            }

            ret = true;

            if (key == UIProperty.AdvanceTextEnable)
            {
                SetAdvanceTextEnable((bool)val);
            }
            else if (key == UIProperty.SetTextureId)
            {
                SetTextureId(int.Parse(val.ToString()));
            }
            else if (key == UIProperty.SetAutoAdapt)
            {
                SetAutoAdapt((bool)val);
            }
            return ret;
        }
    }
}
