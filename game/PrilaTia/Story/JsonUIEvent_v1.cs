/*
 * Keyframed UI image events for color, position, shake, rotation and scale, plus a visibility
 * event with no data. Each keyframed class derives from JsonKeyFrameEvent for an event-level
 * EasingType, uses the keyframe type that matches its value, and creates an empty list in its
 * constructor. GetFEventType names the runtime event built from each class.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    /// <summary>
    /// Colors travel as strings inside JsonKeyFrameColor; an empty keyframe defaults to white.
    /// </summary>
    class JsonUIImageColorEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameColor> KeyFrames { get; set; }

        public JsonUIImageColorEvent()
        {
            KeyFrames = new List<JsonKeyFrameColor>();
        }

        public override Type GetFEventType()
        {
            return typeof(FUIImageColorEvent);
        }
    }

    /// <summary>
    /// Position and scale both use Vector2 keyframes; only the runtime type tells them apart.
    /// </summary>
    class JsonUIImagePositionEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameV2> KeyFrames { get; set; }

        public JsonUIImagePositionEvent()
        {
            KeyFrames = new List<JsonKeyFrameV2>();
        }

        public override Type GetFEventType()
        {
            return typeof(FUIImagePositionEvent);
        }
    }

    /// <summary>
    /// ShakeFrequence is one value for the whole event, while each JsonKeyFrameUIShake keyframe
    /// supplies an X and Y pair.
    /// </summary>
    class JsonUIImagePositionShakeEvent : JsonKeyFrameEvent
    {
        public float ShakeFrequence { get; set; }

        public List<JsonKeyFrameUIShake> KeyFrames { get; set; }

        public JsonUIImagePositionShakeEvent()
        {
            KeyFrames = new List<JsonKeyFrameUIShake>();
        }

        public override Type GetFEventType()
        {
            return typeof(FUIImagePositionShakeEvent);
        }
    }

    /// <summary>
    /// Rotation is a single float per keyframe.
    /// </summary>
    class JsonUIImageRotationEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameFloat> KeyFrames { get; set; }

        public JsonUIImageRotationEvent()
        {
            KeyFrames = new List<JsonKeyFrameFloat>();
        }

        public override Type GetFEventType()
        {
            return typeof(FUIImageRotationEvent);
        }
    }

    /// <summary>
    /// Uses the same Vector2 keyframe type as JsonUIImagePositionEvent but maps to
    /// FUIImageScaleEvent.
    /// </summary>
    class JsonUIImageScaleEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameV2> KeyFrames { get; set; }

        public JsonUIImageScaleEvent()
        {
            KeyFrames = new List<JsonKeyFrameV2>();
        }

        public override Type GetFEventType()
        {
            return typeof(FUIImageScaleEvent);
        }
    }

    /// <summary>
    /// Holds no fields of its own; it only selects FUIImageVisibleEvent.
    /// </summary>
    class JsonUIImageVisibleEvent : JsonEvent
    {
        public override Type GetFEventType()
        {
            return typeof(FUIImageVisibleEvent);
        }
    }
}
