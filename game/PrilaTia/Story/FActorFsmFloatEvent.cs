/*
 * Keyframed event that drives a float animator parameter on the owning actor. OnGetValueAt eases
 * and blends between two neighbouring keyframes, and OnUpdateUsingValue writes a value to the
 * animator float named by TriggerName. Stopping toggles the actor's game object off and on. The
 * JSON path copies the name and every keyframe out, and rebuilds keyframes through OnAddKeyFrameAt
 * on load.
 */
using System;
using UnityEngine;
using MUEngine;
using MUEngine.Implement;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryActor), typeof(FKeyFrameTrack), "状态机/设置状态机浮点值 (关键帧)", 28)]
	public class FActorFsmFloatEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float>, 
        IFsmEvent, IActorEvent
    {
        [SerializeField] private string _triggerName = string.Empty;
        /// <summary>
        /// Null when the timeline's story owner is not a StoryActor, so every caller below assumes
        /// the event sits on an actor track.
        /// </summary>
        public StoryActor ActorOwner
        {
            get
            {
                return Track.Timeline.StoryOwner as StoryActor;
            }
        }

        #region TriggerName

        public string TriggerName
        {
            get
            {
                return _triggerName;
            }
            set
            {
                _triggerName = value;
            }
        }
        #endregion

        #region Overrides
        protected override void OnStop()
        {
            // Switching the object off and back on in one call restarts its components, such as
            // its Animator, so parameter values this event wrote do not outlive it.
            ActorOwner.ActorGameObject.SetActive(false);
            ActorOwner.ActorGameObject.SetActive(true);
        }

        #region KeyFrame Overrides
        protected override void OnUpdateUsingValue(float value)
        {
            // With no parameter name set, keyframe values are computed but never applied.
            if(!string.IsNullOrEmpty(TriggerName))
            {
                ActorOwner.SetAnimatorFloat(TriggerName, value);
            }
        }


        protected override float OnGetValueAt(float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame)
        {
            // Mathf.Lerp clamps the ratio to 0..1; for example left value 2, right value 6 and
            // eased ratio 0.25 give 3.
            float ratio = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);//Easing
            return Mathf.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, ratio);
        }

        public override void RecordKeyFrame()
        {
            // Records the value 0 rather than reading the animator's current float.
            RecordKeyFrame(0);
        }
        #endregion
        #endregion

        #region Json
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorFsmFloatEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            /*Base*/
            base.OnSetValueToJsonEvnet(target);
            // The target is expected to be of the type returned by OnGetJsonEventType; any other
            // type makes this cast null.
            JsonActorFsmFloatEvent json = target as JsonActorFsmFloatEvent;
            json.TriggerName = this.TriggerName;
            // Keyframes are appended in their current order, one JSON keyframe per entry.
            for (int i = 0; i < KeyFrames.Count; i++)
            {
                json.KeyFrames.Add(new JsonKeyFrameFloat(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonActorFsmFloatEvent json = source as JsonActorFsmFloatEvent;
            this.TriggerName = json.TriggerName;
            for (int i = 0; i < json.KeyFrames.Count; i++)
            {
                // Keyframes are added to any that already exist, keeping each one's frame, value
                // and easing type.
                OnAddKeyFrameAt(json.KeyFrames[i].Frame, json.KeyFrames[i].Value, json.KeyFrames[i].EasingType);
            }

        }
        #endregion
    }
}
