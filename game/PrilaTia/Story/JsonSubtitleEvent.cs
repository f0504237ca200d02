/*
 * The serialized plain subtitle event. It holds only the subtitle text, empty by default, and maps
 * to FSubtitleEvent.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonSubtitleEvent : JsonEvent
    {
        public JsonSubtitleEvent()
        {
            SubtitleText = string.Empty;
        }

        public string SubtitleText { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FSubtitleEvent);
        }
    }
}
