/*
 * Keyframe color animation for UI text, holding JsonKeyFrameColor keys that start as an empty
 * list; it creates an FUITextColorEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    class JsonUITextColorEvent: JsonKeyFrameEvent
    {
        public List<JsonKeyFrameColor> KeyFrames { get; set; }

        public JsonUITextColorEvent()
        {
            KeyFrames = new List<JsonKeyFrameColor>();
        }

        public override System.Type GetFEventType()
        {
            return typeof(FUITextColorEvent);
        }
    }
}
