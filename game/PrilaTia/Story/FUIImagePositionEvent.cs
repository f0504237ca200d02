/*
 * Drives the anchored position of a StoryUIImage from Vector2 keyframes. It uses the same save,
 * restore, record, blend and apply hooks as the other keyframe events, with
 * JsonUIImagePositionEvent as its saved form. Its UpdatePriority puts it in the UIPosition slot of
 * FEventUpdateOrder. The shake events, which write to the same AnchoredPosition, use the ShakeUI
 * slot instead.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    // UnityEngine.Vector2
    [FEvent(typeof(StoryUIImage), typeof(FKeyFrameTrack), "位置 (关键帧)", 6)]
    public class FUIImagePositionEvent : FSimpleKeyFrameEvent<FKeyFrameVector2, Vector2>, IUIImageEvent
    {
        public StoryUIImage UIImageOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIImage; }
        }

        /// <summary>
        /// The shake events notice writes made here by comparing AnchoredPosition with their cached
        /// value, so the relative order of the UIPosition and ShakeUI slots matters when both run
        /// on one image.
        /// </summary>
        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.UIPosition; }
        }

        private Vector2 initPosition;

        protected override void OnSaveInitState()
        {
            this.initPosition = this.UIImageOwner.AnchoredPosition;
        }

        protected override void OnRestoreInitState()
        {
            this.UIImageOwner.AnchoredPosition = this.initPosition;
        }

        protected override void SetDefaultValues()
        {
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(this.UIImageOwner.AnchoredPosition);
        }

        protected override void OnUpdateUsingValue(Vector2 value)
        {
            // This writes an absolute position, which wipes out any offset a shake event added
            // since its own last write.
            this.UIImageOwner.AnchoredPosition = value;
        }

        protected override Vector2 OnGetValueAt(float frame, FKeyFrameVector2 leftKeyFrame, FKeyFrameVector2 rightKeyFrame)
        {
            float t = this.GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            // Vector2.Lerp clamps t to 0..1. For example, from (0, 0) to (100, 40) at t = 0.25 the
            // result is (25, 10).
            return Vector2.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, t);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUIImagePositionEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            // target must be a JsonUIImagePositionEvent; otherwise e is null and the loop throws.
            // Each keyframe becomes one JsonKeyFrameV2.
            JsonUIImagePositionEvent e = target as JsonUIImagePositionEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameV2(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonUIImagePositionEvent e = source as JsonUIImagePositionEvent;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
