/*
 * The serialized full-screen text event. It holds the text, which starts empty, and fade-in and
 * fade-out times that both default to 0.5.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonFullScreenTextEvent : JsonEvent
    {
        public JsonFullScreenTextEvent()
        {
            FullText = string.Empty;
            FadeInTime = FadeOutTime = 0.5f;
        }

        public float FadeInTime { get; set; }
        public float FadeOutTime { get; set; }
        public string FullText { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FFullScreenTextEvent);
        }
    }
}
