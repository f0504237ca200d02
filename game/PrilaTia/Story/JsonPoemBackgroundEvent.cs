/*
 * A serialized event holding fade-in and fade-out times, both zero unless set. It maps to
 * FPoemBackgroundEvent.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonPoemBackgroundEvent : JsonEvent
    {
        public JsonPoemBackgroundEvent()
        {
        }

        public float FadeInTime { get; set; }

        public float FadeOutTime { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FPoemBackgroundEvent);
        }
    }
}
