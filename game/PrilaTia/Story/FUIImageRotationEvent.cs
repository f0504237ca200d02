/*
 * Drives the rotation of a StoryUIImage from float keyframes. The start rotation is saved and
 * restored, RecordKeyFrame takes the current rotation, OnGetValueAt blends the neighbouring
 * keyframes, and OnUpdateUsingValue writes the result. Keyframes round-trip through
 * JsonUIImageRotationEvent as JsonKeyFrameFloat entries.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryUIImage), typeof(FKeyFrameTrack), "旋转 (关键帧)", 7)]
    public class FUIImageRotationEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float>, IUIImageEvent
    {
        /// <summary>
        /// The as cast returns null when the timeline belongs to something other than a
        /// StoryUIImage, and the hooks below then throw.
        /// </summary>
        public StoryUIImage UIImageOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIImage; }
        }

        private float initRotation;

        protected override void OnSaveInitState()
        {
            this.initRotation = this.UIImageOwner.Rotation;
        }

        protected override void OnRestoreInitState()
        {
            this.UIImageOwner.Rotation = this.initRotation;
        }

        protected override void SetDefaultValues()
        {
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(this.UIImageOwner.Rotation);
        }

        protected override void OnUpdateUsingValue(float value)
        {
            this.UIImageOwner.Rotation = value;
        }

        protected override float OnGetValueAt(float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame)
        {
            float t = this.GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            // Mathf.Lerp clamps t and does not wrap angles. For example, from 350 to 10 at t = 0.5
            // the result is 180, so the image sweeps 340 degrees the long way rather than 20.
            return Mathf.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, t);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUIImageRotationEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonUIImageRotationEvent e = target as JsonUIImageRotationEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameFloat(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            // source must be a JsonUIImageRotationEvent; otherwise e is null. Keyframes are
            // re-added one by one through OnAddKeyFrameAt, in stored order.
            JsonUIImageRotationEvent e = source as JsonUIImageRotationEvent;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
