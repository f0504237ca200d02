/*
 * Drives the scale of a StoryUIText through its Scale2 property from Vector2 keyframes. Scale2 is
 * snapshotted and restored, recorded into keyframes, blended between neighbouring keyframes, and
 * written back each update. The event is saved as a JsonUITextScaleEvent with one JsonKeyFrameV2
 * per keyframe.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    // UnityEngine.Vector2
    [FEvent(typeof(StoryUIText), typeof(FKeyFrameTrack), "缩放 (关键帧)", 7)]
    public class FUITextScaleEvent : FSimpleKeyFrameEvent<FKeyFrameVector2, Vector2>, IUITextEvent
    {
        public StoryUIText UITextOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIText; }
        }

        /// <summary>
        /// This uses the fixed value 100, the same as the text color and text rotation events.
        /// </summary>
        public override int UpdatePriority {
            get { return 100; }
        }

        private Vector2 initScale;

        protected override void OnSaveInitState()
        {
            // Every hook in this class reads and writes Scale2, so the snapshot, the recorded
            // keyframes and the animated value all refer to the same property.
            this.initScale = this.UITextOwner.Scale2;
        }

        protected override void OnRestoreInitState()
        {
            this.UITextOwner.Scale2 = this.initScale;
        }

        protected override void SetDefaultValues()
        {
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(this.UITextOwner.Scale2);
        }

        protected override void OnUpdateUsingValue(Vector2 value)
        {
            this.UITextOwner.Scale2 = value;
        }

        protected override Vector2 OnGetValueAt(float frame, FKeyFrameVector2 leftKeyFrame, FKeyFrameVector2 rightKeyFrame)
        {
            float t = this.GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            // Vector2.Lerp clamps t to 0..1. For example, (0, 0) to (2, 2) at t = 0.5 gives (1,
            // 1), and t = 1.2 is treated as 1.
            return Vector2.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, t);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUITextScaleEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonUITextScaleEvent e = target as JsonUITextScaleEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameV2(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            // source must be a JsonUITextScaleEvent; otherwise e is null and the loop throws.
            JsonUITextScaleEvent e = source as JsonUITextScaleEvent;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
