/*
 * The serialized advanced full-screen text event. It holds the text, which starts empty, plus fade
 * times and text-only fade flags. The fade times stay at zero unless set, unlike
 * JsonFullScreenTextEvent, whose fade times default to 0.5.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonAdvancedFullScreenTextEvent : JsonEvent
    {
        public JsonAdvancedFullScreenTextEvent()
        {
            FullText = string.Empty;
        }

        public float FadeInTime { get; set; }
        public float FadeOutTime { get; set; }
        public bool OnlyFadeInText { get; set; }
        public bool OnlyFadeOutText { get; set; }
        public string FullText { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FAdvancedFullScreenTextEvent);
        }
    }
}
