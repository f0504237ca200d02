/*
 * The serialized multi-segment dialog event. Along with flags for clicking, ending and waiting, it
 * exposes each segment's dialog text and override name for localization. GetI18nText collects the
 * non-empty strings. ReplaceI18nText replaces each one in place with its translation from the
 * dictionary.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    internal class JsonAdvancedDialogEvent : JsonEvent
    {
        public JsonAdvancedDialogEvent()
        {
            // The list starts empty, so the i18n loops run without error on a new instance.
            DialogSequence = new List<DialogInfo>();
        }

        /// <summary>
        ///     多段对话：列表载入时，不会加载相对应资源
        /// </summary>
        public List<DialogInfo> DialogSequence { get; set; }

        /// <summary>
        ///     是否能点击对话框关闭——只有当存在下个剧情镜头的情况下才起作用
        /// </summary>
        public bool IsClickable { get; set; }

        /// <summary>
        ///     当对话结束后是否立刻跳到剧情结束
        /// </summary>
        public bool GoToEndWhenFinished { get; set; }

        /// <summary>
        ///     是否等所有段落对话播放都完成后才进入下一个剧情事件，为false的话可以和其他剧情事件同时播放
        /// </summary>
        public bool WaitForDialogFinish { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FAdvancedDialogEvent);
        }

        public override List<string> GetI18nText()
        {
            var textList = new List<string>();
            // Strings are collected per segment, text first and then name. Duplicates are kept, so
            // a line repeated in two segments appears twice.
            foreach (var dialogInfo in DialogSequence)
            {
                if (string.IsNullOrEmpty(dialogInfo.DialogText) == false)
                {
                    textList.Add(dialogInfo.DialogText);
                }

                if (string.IsNullOrEmpty(dialogInfo.OverrideName) == false)
                {
                    textList.Add(dialogInfo.OverrideName);
                }
            }

            return textList;
        }

        public override bool ReplaceI18nText(Dictionary<string, string> i18nTextDict)
        {
            var isTextReplaced = false;
            foreach (var dialogInfo in DialogSequence)
            {
                string translatedStr;
                // The emptiness check skips null strings before TryGetValue, which would throw on
                // a null key.
                if (!string.IsNullOrEmpty(dialogInfo.DialogText) &&
                    i18nTextDict.TryGetValue(dialogInfo.DialogText, out translatedStr))
                {
                    dialogInfo.DialogText = translatedStr;
                    isTextReplaced = true;
                }

                if (!string.IsNullOrEmpty(dialogInfo.OverrideName) &&
                    i18nTextDict.TryGetValue(dialogInfo.OverrideName, out translatedStr))
                {
                    dialogInfo.OverrideName = translatedStr;
                    isTextReplaced = true;
                }
            }

            // Returns true if at least one text or name in any segment was replaced.
            return isTextReplaced;
        }
    }
}
