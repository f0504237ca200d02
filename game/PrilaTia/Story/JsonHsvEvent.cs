/*
 * HSV event with Vector3 keyframes and a ForceEnable flag, mapped to FHsvEvent. The constructor
 * starts the keyframe list empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    class JsonHsvEvent : JsonKeyFrameEvent
    {
        public bool ForceEnable { get; set; }

        public List<JsonKeyFrameV3> KeyFrames { get; set; }

        public JsonHsvEvent()
        {
            KeyFrames = new List<JsonKeyFrameV3>();
        }

        public override Type GetFEventType()
        {
            return typeof(FHsvEvent);
        }
    }
}
