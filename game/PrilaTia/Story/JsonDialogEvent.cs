/*
 * The serialized single dialog line. Model SN, display name and text all start as empty strings.
 * Display name and text are the localizable strings. GetI18nText lists the non-empty ones, name
 * first. ReplaceI18nText replaces each one found in the dictionary.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    internal class JsonDialogEvent : JsonEvent
    {
        public JsonDialogEvent()
        {
            var empty = string.Empty;
            DialogText = empty;
            DisplayName = empty;
            ModelSN = empty;
        }

        public string ModelSN { get; set; }

        public string DisplayName { get; set; }

        public string DialogText { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FDialogEvent);
        }

        public override List<string> GetI18nText()
        {
            var textList = new List<string>();
            if (string.IsNullOrEmpty(DisplayName) == false)
            {
                textList.Add(DisplayName);
            }

            if (string.IsNullOrEmpty(DialogText) == false)
            {
                textList.Add(DialogText);
            }

            return textList;
        }

        public override bool ReplaceI18nText(Dictionary<string, string> i18nTextDict)
        {
            var isTextReplaced = false;

            string translatedStr;
            // There is no emptiness check here. The lookups rely on the constructor's empty-string
            // defaults to keep both keys non-null.
            if (i18nTextDict.TryGetValue(DisplayName, out translatedStr))
            {
                DisplayName = translatedStr;
                isTextReplaced = true;
            }

            if (i18nTextDict.TryGetValue(DialogText, out translatedStr))
            {
                DialogText = translatedStr;
                isTextReplaced = true;
            }

            // Returns true when the display name, the dialog text, or both were replaced.
            return isTextReplaced;
        }
    }
}
