/*
 * Drives the text color of a StoryUIText from Color keyframes. TextColor is snapshotted and
 * restored, recorded into keyframes, blended between neighbouring keyframes, and written back on
 * each update. The event is saved as a JsonUITextColorEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    // UnityEngine.Color
    [FEvent(typeof(StoryUIText), typeof(FKeyFrameTrack), "颜色 (关键帧)", 9)]
    public class FUITextColorEvent : FSimpleKeyFrameEvent<FKeyFrameColor, Color>, IUITextEvent
    {
        /// <summary>
        /// The as cast yields null when the owner is not a StoryUIText, and the hooks below then
        /// throw.
        /// </summary>
        public StoryUIText UITextOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryUIText; }
        }

        /// <summary>
        /// This uses a fixed priority of 100 instead of an FEventUpdateOrder constant; the text
        /// rotation and text scale events use the same number.
        /// </summary>
        public override int UpdatePriority
        {
            get { return 100; }
        }

        private Color initColor;

        protected override void OnSaveInitState()
        {
            this.initColor = this.UITextOwner.TextColor;
        }

        protected override void OnRestoreInitState()
        {
            this.UITextOwner.TextColor = initColor;
        }

        protected override void SetDefaultValues()
        {
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(this.UITextOwner.TextColor);
        }

        protected override void OnUpdateUsingValue(Color value)
        {
            this.UITextOwner.TextColor = value;
        }

        protected override Color OnGetValueAt(float frame, FKeyFrameColor leftKeyFrame, FKeyFrameColor rightKeyFrame)
        {
            float t = this.GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            // Color.Lerp clamps t to 0..1 and blends all four channels, alpha included. For
            // example, from (0, 0, 0, 0) to white at t = 0.25 the result is (0.25, 0.25, 0.25,
            // 0.25).
            return Color.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, t);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonUITextColorEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            // target must be a JsonUITextColorEvent; otherwise e is null and the loop throws. One
            // JsonKeyFrameColor is added per keyframe.
            JsonUITextColorEvent e = target as JsonUITextColorEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                e.KeyFrames.Add(new JsonKeyFrameColor(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonUITextColorEvent e = source as JsonUITextColorEvent;
            for (int i = 0; i < e.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(e.KeyFrames[i].Frame, e.KeyFrames[i].Value, e.KeyFrames[i].EasingType);
            }
        }
    }
}
