/*
 * Keyframed scale for a story actor. Keyframes hold Vector3 scales, in-between frames are blended
 * per component using the keyframe easing, and the result is written straight to the actor.
 * Recording a keyframe stores the actor's current scale. The scale captured at save time is
 * written back on restore, and the event defaults to TriggerOnSkip.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryActor), typeof(FActorScaleTrack), "缩放 (关键帧)", 8)]
    public class FActorScaleEvent : FSimpleKeyFrameEvent<FKeyFrameVector3, Vector3>, IActorEvent
    {
        private Vector3 initScale;

        public StoryActor ActorOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryActor; }
        }

        protected override void OnSaveInitState()
        {
            this.initScale = this.ActorOwner.Scale;
        }

        protected override void OnRestoreInitState()
        {
            this.ActorOwner.Scale = this.initScale;
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            this.RecordKeyFrame(this.ActorOwner.Scale);
        }

        protected override void OnUpdateUsingValue(Vector3 value)
        {
            this.ActorOwner.Scale = value;
        }

        protected override Vector3 OnGetValueAt(float frame, FKeyFrameVector3 leftKeyFrame, FKeyFrameVector3 rightKeyFrame)
        {
            var timePercent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);

            // Vector3.Lerp clamps progress to 0..1 and blends each axis. From (1,1,1) to (2,4,2)
            // at 0.5 it gives (1.5,2.5,1.5).
            return Vector3.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, timePercent);
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorScaleEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var jsonEvent = target as JsonActorScaleEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                // Each keyframe is wrapped in its JSON form in list order. Loading re-adds them
                // one by one through OnAddKeyFrameAt.
                jsonEvent.KeyFrames.Add(new JsonKeyFrameV3(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorScaleEvent;

            for (int i = 0; i < jsonEvent.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(jsonEvent.KeyFrames[i].Frame, jsonEvent.KeyFrames[i].Value, jsonEvent.KeyFrames[i].EasingType);
            }
        }
    }
}
