/*
 * Keyframe position animation for UI text using JsonKeyFrameV2 keys, the same key type as the
 * scale event; it creates an FUITextPositionEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    class JsonUITextPositionEvent: JsonKeyFrameEvent
    {
        public List<JsonKeyFrameV2> KeyFrames { get; set; }

        public JsonUITextPositionEvent()
        {
            KeyFrames = new List<JsonKeyFrameV2>();
        }

        public override System.Type GetFEventType()
        {
            return typeof(FUITextPositionEvent);
        }
    }
}
