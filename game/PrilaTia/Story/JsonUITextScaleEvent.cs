/*
 * Keyframe scale animation for UI text using JsonKeyFrameV2 keys, the same key type as the
 * position event; it creates an FUITextScaleEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    class JsonUITextScaleEvent: JsonKeyFrameEvent
    {
        public List<JsonKeyFrameV2> KeyFrames { get; set; }

        public JsonUITextScaleEvent()
        {
            KeyFrames = new List<JsonKeyFrameV2>();
        }
        public override System.Type GetFEventType()
        {
            return typeof(FUITextScaleEvent);
        }
    }
}
