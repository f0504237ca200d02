/*
 * Keyframe rotation animation for UI text using JsonKeyFrameFloat keys that start as an empty
 * list; it creates an FUITextRotationEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    class JsonUITextRotationEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameFloat> KeyFrames { get; set; }

        public JsonUITextRotationEvent()
        {
            KeyFrames = new List<JsonKeyFrameFloat>();
        }

        public override System.Type GetFEventType()
        {
            return typeof(FUITextRotationEvent);
        }
    }
}
