/*
 * Scene-level events: a time-scale change with a target speed and cut-in and cut-out durations,
 * and the show counterpart of JsonHideSceneObjectEvent, which selects objects by SceneObjectTag.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonTimeScaleEvent : JsonEvent
    {
        public float TargetSpeed { get; set; }

        public float CutInTime { get; set; }

        public float CutOutTime { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FTimescaleEvent);
        }
    }

    class JsonShowSceneObjectEvent : JsonEvent
    {
        public string SceneObjectTag { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FShowSceneObjectEvent);
        }
    }
}
