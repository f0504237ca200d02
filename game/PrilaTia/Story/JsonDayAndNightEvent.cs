/*
 * The serialized day/night event. It holds a force-enable flag and a list of day/night keyframes
 * that starts empty, and it restores as an FDayAndNightEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    public class JsonDayAndNightEvent : JsonKeyFrameEvent
    {
        public JsonDayAndNightEvent()
        {
            KeyFrames = new List<JsonKeyFrameDayNight>();
        }

        public bool ForceEnable { get; set; }

        public List<JsonKeyFrameDayNight> KeyFrames { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FDayAndNightEvent);
        }
    }
}
