/*
 * The serialized fog event. It holds a force-enable flag and a list of fog keyframes that starts
 * empty, and it restores as an FFogEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    public class JsonFogEvent : JsonKeyFrameEvent
    {
        public JsonFogEvent()
        {
            KeyFrames = new List<JsonKeyFrameFog>();
        }

        public bool ForceEnable { get; set; }

        public List<JsonKeyFrameFog> KeyFrames { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FFogEvent);
        }
    }
}
