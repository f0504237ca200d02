/*
 * Keyframed yaw for a story actor. Each keyframe holds a Y angle in degrees, and values between
 * keyframes are blended with easing. The result is applied as a rotation about the vertical axis
 * only. Recording a keyframe reads the actor's current yaw and adjusts it against the previous
 * keyframe before storing it. The rotation captured at save time is written back on restore, and
 * the event defaults to TriggerOnSkip.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryActor), typeof(FActorRotationTrack), "朝向 (关键帧)", 7)]
    public class FActorRotationEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float>, IActorEvent, IRotationMoveable
    {
        private Quaternion initRotation = new Quaternion();

        public StoryActor ActorOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryActor; }
        }

     //
        //重载函数
        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.ActorRotation; }
        }

        protected override void OnSaveInitState()
        {
            this.initRotation = this.ActorOwner.Rotation;
        }

        protected override void OnRestoreInitState()
        {
            this.ActorOwner.Rotation = this.initRotation;
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            base.TriggerOnSkip = true;
        }

        public override void RecordKeyFrame()
        {
            //查找左关键帧
            FKeyFrameFloat leftKeyFrame = null;

            // The scan runs from the last keyframe backwards, so the first hit is the latest
            // keyframe strictly before the current frame. A keyframe sitting on the current frame
            // is not counted.
            for (int i = this.KeyFrameCount - 1; i >= 0; i--)
            {
                var frame = this.KeyFrames[i];
                if (frame.Frame < this.Sequence.CurrentFrame)
                {
                    leftKeyFrame = frame;
                    break;
                }
            }

            // eulerAngles.y is always in [0, 360).
            float angle_y = this.ActorOwner.Rotation.eulerAngles.y;
            if (leftKeyFrame != null)
            {
                // Because of that range, the raw reading is passed along with the left keyframe's
                // value to StoryUtility.GetFormatedAngleValue before recording. With no earlier
                // keyframe, the raw reading is stored.
                angle_y = StoryUtility.GetFormatedAngleValue(leftKeyFrame.Value, angle_y);
            }

            this.RecordKeyFrame(angle_y);
        }

        protected override float OnGetValueAt(float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame)
        {
            var timePercent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);

            // This is a plain linear blend of degrees, not a shortest-arc one. From 350 to 10 at
            // 50% it gives 180, so stored angles must already be continuous for a short turn.
            return Mathf.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, timePercent);
        }

        protected override void OnUpdateUsingValue(float value)
        {
            // X and Z are zeroed, so any pitch or roll on the actor is discarded on every update.
            var euler = new Vector3(0, value, 0);
            this.ActorOwner.Rotation = Quaternion.Euler(euler);
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorRotationEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var jsonEvent = target as JsonActorRotationEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                jsonEvent.KeyFrames.Add(new JsonKeyFrameFloat(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorRotationEvent;

            for (int i = 0; i < jsonEvent.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(jsonEvent.KeyFrames[i].Frame, jsonEvent.KeyFrames[i].Value, jsonEvent.KeyFrames[i].EasingType);
            }
        }
    }
}
