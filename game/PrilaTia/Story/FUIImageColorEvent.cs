/*
 * Drives the color of a StoryUIImage from Color keyframes on a keyframe track. OnSaveInitState
 * keeps the image's color and OnRestoreInitState writes it back. RecordKeyFrame stores the current
 * color as a keyframe, OnGetValueAt blends the two keyframes around a frame, and
 * OnUpdateUsingValue writes the result to the image. Keyframes are saved to and loaded from a
 * JsonUIImageColorEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    // UnityEngine.Color
    [FEvent(typeof(StoryUIImage), typeof(FKeyFrameTrack), "颜色 (关键帧)", 11)]
    public class FUIImageColorEvent : FSimpleKeyFrameEvent<FKeyFrameColor, Color>, IUIImageEvent
    {
        /// <summary>
        /// The as cast yields null when the timeline's owner is not a StoryUIImage, and every hook
        /// below then throws when it uses the owner.
        /// </summary>
        public StoryUIImage UIImageOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIImage; }
        }

        private Color initColor;

        protected override void OnSaveInitState()
        {
            this.initColor = this.UIImageOwner.ImageColor;
        }

        protected override void OnRestoreInitState()
        {
            this.UIImageOwner.ImageColor = initColor;
        }

        protected override void SetDefaultValues()
        {
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(this.UIImageOwner.ImageColor);
        }

        protected override void OnUpdateUsingValue(Color value)
        {
            this.UIImageOwner.ImageColor = value;
        }

        protected override Color OnGetValueAt(float frame, FKeyFrameColor leftKeyFrame, FKeyFrameColor rightKeyFrame)
        {
            // GetEasingPercent turns the frame's place between the two keyframes into t, and
            // Color.Lerp clamps t to 0..1. For example, t = 0.5 between black and white yields
            // (0.5, 0.5, 0.5, 1).
            float t = this.GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            return Color.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, t);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUIImageColorEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            // target must be a JsonUIImageColorEvent; otherwise e is null and the loop throws. One
            // JsonKeyFrameColor is added per keyframe.
            JsonUIImageColorEvent e = target as JsonUIImageColorEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameColor(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonUIImageColorEvent e = source as JsonUIImageColorEvent;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
