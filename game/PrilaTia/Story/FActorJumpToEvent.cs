/*
 * Moves the owning StoryActor along a Bezier curve from its saved start position to a target over
 * the event's length, while turning it to face the target. OnTrigger works out the facing rotation
 * and how long the turn takes from TurnSpeed. Each OnUpdateEvent then eases the rotation and sets
 * the position from the curve at the elapsed fraction. The curve starts at the position saved by
 * OnSaveInitState, not the actor's current one. OnFinish places the actor exactly on the target.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    // 跳跃至目标点事件
    [FEvent(typeof(StoryActor), "位置高级/跳跃至", 18)]
    public class FActorJumpToEvent : FEvent, IActorEvent, IVisualizedEvent
    {
        [SerializeField] private Vector3 _targetPosition;
        [NotifyChange] public Vector3 TargetPosition { get { return _targetPosition; } set { _targetPosition = value; } }
        /// <summary>
        /// Read as degrees per second, since OnTrigger divides an angle in degrees by it.
        /// </summary>
        [SerializeField] private float _turnSpeed;
        public float TurnSpeed { get { return _turnSpeed; } set { _turnSpeed = value; } }
        /// <summary>
        /// Passed to BezierUtility.GetTangent to shape the arc between the start and the target.
        /// </summary>
        [SerializeField] private float _controlPointHeight;
        public float ControlPointHeight { get { return _controlPointHeight; } set { _controlPointHeight = value; } }

        private FActorJumpToEventView _controlView;
        private Vector3 initPosition;
        private Quaternion initRotation;
        /// <summary>
        /// This and endTangent are recomputed on every update from initPosition, TargetPosition and
        /// ControlPointHeight.
        /// </summary>
        private Vector3 startTangent;
        private Vector3 endTangent;
        /// <summary>
        /// Seconds the turn takes, capped at LengthTime; it is zero when the actor already stands
        /// on the target.
        /// </summary>
        private float actualTurnDuration;
        private Quaternion targetRotation;
        public StoryActor ActorOwner { get { return Track.Timeline.StoryOwner as StoryActor; } }
        public override int UpdatePriority { get { return FEventUpdateOrder.ActorPosition; } }
        public override string Text { get { return string.Format("跳跃至{0}", TargetPosition); } }
        public FActorJumpToEventView ControlView { get { return _controlView; } }
        FEventControlView IVisualizedEvent.ControlView { get { return ControlView; } }
        
        protected override void SetDefaultValues()
        {
            // Defaults: trigger on skip, target the ground under the screen centre, turn at 300
            // degrees per second, and a control height of 0.3.
            TriggerOnSkip = true;
            TargetPosition = MUUtility.ScreenCenterToUpGroundPosition();
            TurnSpeed = 300;
            ControlPointHeight = 0.3f;
        }

        protected override void OnSaveInitState()
        {
            initPosition = ActorOwner.Position;
            initRotation = ActorOwner.Rotation;
        }

        protected override void OnRestoreInitState()
        {
            ActorOwner.Position = initPosition;
            ActorOwner.Rotation = initRotation;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            if (TargetPosition != ActorOwner.Position)
            {
                Vector3 targetPos = TargetPosition;
                // The target is flattened to the actor's height so that the turn is about the
                // vertical axis only.
                targetPos.y = ActorOwner.Position.y;
                Vector3 targetDirection = targetPos - ActorOwner.Position;
                targetRotation = Quaternion.LookRotation(targetDirection);
                // This value is an angle in degrees, converted to seconds below. Example: a 150
                // degree turn at 300 per second takes 0.5 seconds, or LengthTime if that is
                // shorter.
                float turnDuration = Vector3.Angle(targetDirection, ActorOwner.Forward);
                actualTurnDuration = Mathf.Min(turnDuration / TurnSpeed, LengthTime);
            }
            else
            {
                // 角色已经处于目标点，无需转向
                targetRotation = ActorOwner.Rotation;
                actualTurnDuration = 0; 
            }
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            SetRotation(timeSinceTrigger);

            BezierUtility.GetTangent(initPosition, TargetPosition, ControlPointHeight, out startTangent, out endTangent);
            // The curve parameter is elapsed time over LengthTime, e.g. 1 second into a 2-second
            // jump gives 0.5.
            Vector3 pos = BezierUtility.GetPoint(initPosition, TargetPosition, startTangent, endTangent, timeSinceTrigger / LengthTime);
            ActorOwner.SetPosition(pos);
        }
        protected override void OnFinish()
        {
            ActorOwner.SetPosition(TargetPosition);
        }

        private void SetRotation(float timeSinceTrigger)
        {
            // With actualTurnDuration 0 this branch is never taken, so there is no division by
            // zero and the final rotation is set at once.
            if (timeSinceTrigger < actualTurnDuration)
            {
                float percent = timeSinceTrigger / actualTurnDuration;
                // EaseOutQuad makes the turn fast at first and slow toward its end.
                float easeInOutValue = FEasing.Tween(0, 1, percent, FEasingType.EaseOutQuad);
                ActorOwner.Rotation = Quaternion.Lerp(initRotation, targetRotation, easeInOutValue);
            }
            else
            {
                // Once the turn is done, the target rotation is held for the rest of the jump.
                ActorOwner.Rotation = targetRotation;
            }
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorJumpToEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorJumpToEvent).TargetPosition = TargetPosition;
            (target as JsonActorJumpToEvent).TurnSpeed = TurnSpeed;
            (target as JsonActorJumpToEvent).ControlPointHeight = ControlPointHeight;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorJumpToEvent;
            TargetPosition = jsonEvent.TargetPosition;
            TurnSpeed = jsonEvent.TurnSpeed;
            ControlPointHeight = jsonEvent.ControlPointHeight;
        }
    }
}
