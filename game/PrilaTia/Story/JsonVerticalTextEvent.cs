/*
 * The serialized counterpart of FVerticalTextEvent. It holds sorting order, the fade-in and
 * fade-out modes, and the horizontal offset. The text starts empty.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonVerticalTextEvent : JsonBaseTextEvent
    {
        public JsonVerticalTextEvent()
        {
            Text = string.Empty;
            // Starts as opaque black, while FVerticalTextEvent's own default uses alpha 0.93.
            TextColor_Str = StoryUtility.ColorToString(UnityEngine.Color.black);
        }

        public int SortingOrder { get; set; }

        public ETextFadeMode FadeInMode { get; set; }

        public ETextFadeMode FadeOutMode { get; set; }

        /// <summary>
        ///     水平方向错位量
        /// </summary>
        public float OffsetX { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FVerticalTextEvent);
        }
    }
}
