/*
 * Shows the actor for the event's span and hides it when the event finishes. The visibility before
 * the event is saved and restored around it.
 */
using UnityEngine;
using MUEngine;
using LightFace;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryActor), "显示/显示演员", 0)]
    public partial class FActorVisibleEvent : FEvent, IActorEvent
    {
        public StoryActor ActorOwner
        {
            get { return Track.Timeline.StoryOwner as StoryActor; }
        }

        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.Visible; }
        }

        public override string Text
        {
            get { return string.Format("显示 [{0}]", ActorOwner.name); }
        }

        protected override void SetDefaultValues()
        {
            // New visibility events start with TriggerOnSkip enabled.
            TriggerOnSkip = true;
        }

        private bool initVisible;
        protected override void OnSaveInitState()
        {
            initVisible = ActorOwner.Visible;
        }
        protected override void OnRestoreInitState()
        {
            ActorOwner.Visible = initVisible;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // A trigger at or past the event's end, such as after jumping past it, hides the actor
            // directly.
            if (timeSinceTrigger >= LengthTime)
            {
                ActorOwner.Visible = false;
                return;
            }

            ActorOwner.Visible = true;
        }
        protected override void OnFinish()
        {
            ActorOwner.Visible = false;
        }
    }
}
