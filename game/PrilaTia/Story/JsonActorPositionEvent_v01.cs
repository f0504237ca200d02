/*
 * Older form of actor position data. Keyframes are plain Vector3 values, and the class derives
 * from JsonEvent directly, so it has no event-level EasingType. It still maps to the same
 * FActorPositionEvent as the trace-node form.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    class JsonActorPositionEvent_v01 : JsonEvent
    {
        public bool SnapToGround { get; set; }

        public List<JsonKeyFrameV3> KeyFrames { get; set; }

        public JsonActorPositionEvent_v01()
        {
            KeyFrames = new List<JsonKeyFrameV3>();
        }

        public override Type GetFEventType()
        {
            return typeof(FActorPositionEvent);
        }
    }
}
