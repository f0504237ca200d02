/*
 * Drives the scale of a StoryUIImage from Vector2 keyframes. It uses the same snapshot, record,
 * blend and apply hooks as the other keyframe events and is saved as a JsonUIImageScaleEvent, with
 * one JsonKeyFrameV2 per keyframe.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    // UnityEngine.Vector2
    [FEvent(typeof(StoryUIImage), typeof(FKeyFrameTrack), "缩放 (关键帧)", 8)]
    public class FUIImageScaleEvent : FSimpleKeyFrameEvent<FKeyFrameVector2, Vector2>, IUIImageEvent
    {
        public StoryUIImage UIImageOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIImage; }
        }

        /// <summary>
        /// OnSaveInitState captures this scale, and OnRestoreInitState writes it back unchanged.
        /// </summary>
        private Vector2 initScale;

        protected override void OnSaveInitState()
        {
            this.initScale = this.UIImageOwner.Scale;
        }

        protected override void OnRestoreInitState()
        {
            this.UIImageOwner.Scale = this.initScale;
        }

        protected override void SetDefaultValues()
        {
            // This turns on the base TriggerOnSkip flag as the default, like the other non-shake
            // keyframe events here.
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(this.UIImageOwner.Scale);
        }

        protected override void OnUpdateUsingValue(Vector2 value)
        {
            this.UIImageOwner.Scale = value;
        }

        protected override Vector2 OnGetValueAt(float frame, FKeyFrameVector2 leftKeyFrame, FKeyFrameVector2 rightKeyFrame)
        {
            float t = this.GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            // Vector2.Lerp clamps t to 0..1, so an easing that overshoots still stops at the
            // keyframe values. For example, (1, 1) to (2, 3) at t = 0.5 gives (1.5, 2).
            return Vector2.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, t);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUIImageScaleEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            // target must be a JsonUIImageScaleEvent; otherwise e is null and the loop throws.
            JsonUIImageScaleEvent e = target as JsonUIImageScaleEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameV2(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonUIImageScaleEvent e = source as JsonUIImageScaleEvent;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
