/*
 * Drives the rotation of a StoryUIText from float keyframes. The start rotation is saved and
 * restored, the live rotation can be recorded as a keyframe, neighbouring keyframes are blended,
 * and the result is written each update. Keyframes are saved as JsonKeyFrameFloat entries in a
 * JsonUITextRotationEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryUIText), typeof(FKeyFrameTrack), "旋转 (关键帧)", 8)]
    public class FUITextRotationEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float>, IUITextEvent
    {
        /// <summary>
        /// The as cast yields null for an owner that is not a StoryUIText, and every hook using it
        /// then throws.
        /// </summary>
        public StoryUIText UITextOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIText; }
        }

        /// <summary>
        /// This has the same fixed value of 100 as the text color and text scale events, not an
        /// FEventUpdateOrder constant.
        /// </summary>
        public override int UpdatePriority {
            get { return 100; }
        }

        private float initRotation;

        protected override void OnSaveInitState()
        {
            this.initRotation = this.UITextOwner.Rotation;
        }

        protected override void OnRestoreInitState()
        {
            this.UITextOwner.Rotation = this.initRotation;
        }

        protected override void SetDefaultValues()
        {
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(this.UITextOwner.Rotation);
        }

        protected override void OnUpdateUsingValue(float value)
        {
            this.UITextOwner.Rotation = value;
        }

        protected override float OnGetValueAt(float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame)
        {
            float t = this.GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            // Mathf.Lerp clamps t to 0..1 and does not wrap angles. For example, from -90 to 90 at
            // t = 0.75 the result is 45.
            return Mathf.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, t);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUITextRotationEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            JsonUITextRotationEvent e = target as JsonUITextRotationEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameFloat(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            // source must be a JsonUITextRotationEvent; otherwise e is null and the loop throws.
            JsonUITextRotationEvent e = source as JsonUITextRotationEvent;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
