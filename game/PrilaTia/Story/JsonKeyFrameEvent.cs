/*
 * Base for keyframed events, plus two float-keyframe events and a loop event with no data.
 * JsonKeyFrameEvent adds one EasingType for the whole event. Each JsonKeyFrame also carries its
 * own EasingType.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    /// <summary>
    /// Abstract and without a GetFEventType override, so each concrete subclass still supplies its
    /// own runtime type.
    /// </summary>
    public abstract class JsonKeyFrameEvent : JsonEvent
    {
        public FEasingType EasingType { get; set; }
    }

    public class JsonCameraFovEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameFloat> KeyFrames { get; set; }

        public JsonCameraFovEvent()
        {
            KeyFrames = new List<JsonKeyFrameFloat>();
        }

        public override Type GetFEventType()
        {
            return typeof(FCameraFovEvent);
        }
    }

    class JsonGameSpeedEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameFloat> KeyFrames { get; set; }

        public JsonGameSpeedEvent()
        {
            KeyFrames = new List<JsonKeyFrameFloat>();
        }

        public override Type GetFEventType()
        {
            return typeof(FGameSpeedEvent);
        }
    }

    /// <summary>
    /// Holds no fields of its own; it exists to select FLoopEvent.
    /// </summary>
    class JsonLoopEvent : JsonEvent
    {
        public override Type GetFEventType()
        {
            return typeof(FLoopEvent);
        }
    }
}
