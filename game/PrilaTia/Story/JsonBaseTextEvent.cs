/*
 * Shared base for UI text events: it holds the text, fade times and color, shadow and outline
 * settings, and takes part in the localisation pass. Colors are kept as strings for the JSON. The
 * internal Color properties convert through StoryUtility on every read and write, with nothing
 * cached. JsonStory gathers Text through GetI18nText and swaps it through ReplaceI18nText.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// UI Text 事件基类。
    /// </summary>
    public abstract class JsonBaseTextEvent : JsonEvent
    {
        /// <summary>
        /// 文字。
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 文字颜色。
        /// </summary>
        public string TextColor_Str { get; set; }

        /// <summary>
        /// 文字颜色。
        /// </summary>
        internal Color TextColor
        {
            get
            {
                return StoryUtility.StringToColor(this.TextColor_Str);
            }
            set
            {
                this.TextColor_Str = StoryUtility.ColorToString(value);
            }
        }

        /// <summary>
        /// 淡入时间。
        /// </summary>
        public float FadeInTime { get; set; }

        /// <summary>
        /// 淡出时间。
        /// </summary>
        public float FadeOutTime { get; set; }

        /// <summary>
        /// 启用阴影。
        /// </summary>
        public bool EnableShadow { get; set; }

        /// <summary>
        /// 阴影颜色。
        /// </summary>
        public string ShadowColor_Str { get; set; }

        /// <summary>
        /// 阴影颜色。
        /// </summary>
        internal Color ShadowColor
        {
            get
            {
                return StoryUtility.StringToColor(this.ShadowColor_Str);
            }
            set
            {
                this.ShadowColor_Str = StoryUtility.ColorToString(value);
            }
        }

        /// <summary>
        /// 启用描边。
        /// </summary>
        public bool EnableOutline { get; set; }

        /// <summary>
        /// 描边颜色。
        /// </summary>
        public string OutlineColor_Str { get; set; }

        /// <summary>
        /// 描边颜色。
        /// </summary>
        internal Color OutlineColor
        {
            get
            {
                return StoryUtility.StringToColor(this.OutlineColor_Str);
            }
            set
            {
                this.OutlineColor_Str = StoryUtility.ColorToString(value);
            }
        }

        public JsonBaseTextEvent()
        {
            this.Text = string.Empty;
            // Assigning through the Color properties fills the matching _Str fields, which are
            // what the JSON carries. By default the text is white, shadow and outline are black,
            // and both effects are off.
            this.TextColor = Color.white;
            this.EnableShadow = this.EnableOutline = false;
            // The chained assignment sets OutlineColor first, then ShadowColor to the same
            // Color.black.
            this.ShadowColor = OutlineColor = Color.black;
        }

        public override List<string> GetI18nText()
        {
            List<string> texts = new List<string>();
            texts.Add(this.Text);
            return texts;
        }

        public override bool ReplaceI18nText(Dictionary<string, string> i18nTextDict)
        {
            bool result = false;
            string replaceText;
            // Text is used whole as the lookup key, so only an exact match replaces it, and the
            // method returns true only when a replacement happened. Text must not be null here,
            // because Dictionary lookups reject a null key.
            if (i18nTextDict.TryGetValue(this.Text, out replaceText))
            {
                this.Text = replaceText;
                result = true;
            }
            return result;
        }
    }
}
