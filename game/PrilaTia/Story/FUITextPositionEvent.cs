/*
 * Drives the anchored position of a StoryUIText from Vector2 keyframes. It snapshots and restores
 * AnchoredPosition, records the live position as a keyframe, blends neighbouring keyframes, and
 * writes the result each update. Keyframes round-trip through JsonUITextPositionEvent as
 * JsonKeyFrameV2 entries.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    // UnityEngine.Vector2
    [FEvent(typeof(StoryUIText), typeof(FKeyFrameTrack), "位置 (关键帧)", 6)]
    public class FUITextPositionEvent : FSimpleKeyFrameEvent<FKeyFrameVector2, Vector2>, IUITextEvent
    {
        public StoryUIText UITextOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIText; }
        }

        /// <summary>
        /// This uses the UIPosition slot, like the image position event. FUITextPositionShakeEvent
        /// uses ShakeUI and detects writes made here by comparing the position with its cached
        /// value.
        /// </summary>
        public override int UpdatePriority {
            get { return FEventUpdateOrder.UIPosition; }
        }

        private Vector2 initPosition;

        protected override void OnSaveInitState()
        {
            this.initPosition = this.UITextOwner.AnchoredPosition;
        }

        protected override void OnRestoreInitState()
        {
            this.UITextOwner.AnchoredPosition = this.initPosition;
        }

        protected override void SetDefaultValues()
        {
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(this.UITextOwner.AnchoredPosition);
        }

        protected override void OnUpdateUsingValue(Vector2 value)
        {
            // This is an absolute write, so it removes any shake offset added since the shake
            // event last cached the position.
            this.UITextOwner.AnchoredPosition = value;
        }

        protected override Vector2 OnGetValueAt(float frame, FKeyFrameVector2 leftKeyFrame, FKeyFrameVector2 rightKeyFrame)
        {
            float t = this.GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            // Vector2.Lerp clamps t to 0..1. For example, from (-50, 0) to (50, 20) at t = 0.5 the
            // result is (0, 10).
            return Vector2.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, t);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUITextPositionEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonUITextPositionEvent e = target as JsonUITextPositionEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameV2(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            // source must be a JsonUITextPositionEvent; otherwise e is null and the loop throws.
            // Keyframes are re-added in stored order.
            JsonUITextPositionEvent e = source as JsonUITextPositionEvent;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
