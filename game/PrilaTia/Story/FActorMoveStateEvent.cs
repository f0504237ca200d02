using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Puts the actor's animator in a move state (standing or moving on the ground) through its
    /// "MoveState" parameter while the event runs; it stands again when the event is stopped.
    /// </summary>
    [FEvent(typeof(StoryActor), "动画/移动状态", FEventMenuOrder.ActorMoveState)]
    public class FActorMoveStateEvent : FEvent, IActorEvent
    {
        private const string PARAM_NAME = "MoveState";

        [SerializeField]
        private EMoveState _state;

        public EMoveState State
        {
            get { return _state; }
            set { _state = value; }
        }

        public StoryActor ActorOwner
        {
            get { return Track.Timeline.StoryOwner as StoryActor; }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            ActorOwner.SetAnimatorInt(PARAM_NAME, (int)State);
        }

        protected override void OnStop()
        {
            ActorOwner.SetAnimatorInt(PARAM_NAME, (int)EMoveState.地面站立);
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorMoveStateEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorMoveStateEvent).State = (int)State;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            State = (EMoveState)(source as JsonActorMoveStateEvent).State;
        }
    }
}
