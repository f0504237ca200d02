/*
 * The serialized subtitle event built on the base text event. SubtitleText is only another name
 * for Text. Shadow and outline both start enabled, each colored black at 0.75 alpha and stored as
 * a string through StoryUtility.ColorToString.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    internal class JsonAdvancedSubtitleEvent : JsonBaseTextEvent
    {
        public JsonAdvancedSubtitleEvent()
        {
            EnableShadow = EnableOutline = true;
            ShadowColor_Str = OutlineColor_Str = StoryUtility.ColorToString(new UnityEngine.Color(0f, 0f, 0f, 0.75f));
        }

        /// <summary>
        ///     字幕要显示的文字
        /// </summary>
        public string SubtitleText
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        ///     字幕的Y方向偏移大小
        /// </summary>
        public int YOffset { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FAdvancedSubtitleEvent);
        }

        public override List<string> GetI18nText()
        {
            var textList = new List<string>();
            // Because SubtitleText reads Text, the returned list holds the same string twice.
            textList.Add(Text);
            textList.Add(SubtitleText);
            return textList;
        }

        public override bool ReplaceI18nText(Dictionary<string, string> i18nTextDict)
        {
            var isTextReplaced = false;

            string translatedStr;
            if (i18nTextDict.TryGetValue(Text, out translatedStr))
            {
                Text = translatedStr;
                isTextReplaced = true;
            }

            // This looks up Text again. If the first lookup succeeded, the translated string is
            // now the key; for example, with {"A":"B"}, "A" becomes "B" and then "B" is looked up.
            if (i18nTextDict.TryGetValue(SubtitleText, out translatedStr))
            {
                SubtitleText = translatedStr;
                isTextReplaced = true;
            }

            return isTextReplaced;
        }
    }
}
