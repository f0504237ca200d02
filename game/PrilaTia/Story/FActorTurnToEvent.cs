/*
 * Each update turns the owning actor toward either a fixed position or a target entity, optionally
 * a named node on it plus an offset. The goal rotation comes from StoryUtility.GetTargetRotation.
 * With smoothing on, the rotation eases from the one captured at save time toward that goal over
 * SmoothingTime seconds, then is set to the goal directly. In the JSON form the entity is stored
 * by ID and resolved against the owning story on load. The entity, node and offset fields are
 * loaded only in entity mode.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryActor), "朝向高级/转向目标", 14)]
    public class FActorTurnToEvent : FEvent, IActorEvent, ITargetEvent, ISmoothEvent, ITranslationMoveable, IRotationMoveable, IVisualizedEvent
    {
        [SerializeField]
        private bool _isLookAtPosition = false;
        [SerializeField]
        private StoryEntity3D _target = null;
        [SerializeField]
        private string _targetEntityNode = string.Empty;
        [SerializeField]
        private Vector3 _targetPosition = Vector3.zero;
        [SerializeField]
        private Vector3 _offset = Vector3.zero;
        [SerializeField]
        private bool _isAbsoluteOffset = false;
        [SerializeField]
        private bool _isSmooth = true;
        [SerializeField]
        private float _smoothingTime = 1f;

        private FTargetEventView _controlView = null;
        /// <summary>
        /// Captured in OnSaveInitState. It is both the restore value and the start point of the
        /// smoothed turn.
        /// </summary>
        private Quaternion initRotation = new Quaternion();

        public StoryActor ActorOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryActor; }
        }

        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.ActorRotation; }
        }

        [NotifyChange]
        public bool UsePositionAsTarget
        {
            get { return this._isLookAtPosition; }
            set { this._isLookAtPosition = value; }
        }

        [NotifyChange]
        public StoryEntity3D TargetEntity
        {
            get { return this._target; }
            set { this._target = value; }
        }

        [NotifyChange]
        public string TargetEntityNode
        {
            get { return this._targetEntityNode; }
            set { this._targetEntityNode = value; }
        }

        [NotifyChange]
        public Vector3 TargetPosition
        {
            get { return this._targetPosition; }
            set { this._targetPosition = value; }
        }

        [NotifyChange]
        public Vector3 Offset
        {
            get { return this._offset; }
            set { this._offset = value; }
        }

        [NotifyChange]
        public bool IsAbsoluteOffset
        {
            get { return this._isAbsoluteOffset; }
            set { this._isAbsoluteOffset = value; }
        }

        public bool IsSmooth
        {
            get { return this._isSmooth; }
            set { this._isSmooth = value; }
        }

        public float SmoothingTime
        {
            get { return this._smoothingTime; }
            set { this._smoothingTime = value; }
        }

        public Vector3 SelfPosition
        {
            get { return this.ActorOwner.Position; }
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
            // TriggerOnSkip is turned on by default for this event.
            base.TriggerOnSkip = true;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // In entity mode with no entity there is nothing to face, so the rotation is left as
            // it is.
            if (!this.UsePositionAsTarget && this.TargetEntity == null)
            {
                return;
            }

            var endValue = StoryUtility.GetTargetRotation(this, true);

            // Smoothing applies only while elapsed time is below SmoothingTime. After that, or
            // with smoothing off, the goal is recomputed and set every update. A SmoothingTime of
            // 0 never enters this branch for non-negative elapsed time, so the division below
            // cannot be by zero.
            if (this.IsSmooth && this.SmoothingTime > timeSinceTrigger)
            {
                // This is the remaining fraction of the smoothing time. With SmoothingTime 1 and
                // 0.25 s elapsed it is 0.75, and it falls toward 0 as time passes.
                var changeValue = (this.SmoothingTime - timeSinceTrigger) / this.SmoothingTime;
                changeValue = Mathf.Clamp(changeValue, 0.0f, 1.0f);
                // The blend starts from the saved rotation rather than the actor's current one, so
                // each update recomputes the whole turn. Quaternion.Lerp clamps its t to 0..1.
                var rotVal = Quaternion.Lerp(this.initRotation, endValue, FEasing.Tween(1, 0, changeValue, FEasingType.EaseInOutQuad));
                this.ActorOwner.Rotation = rotVal;
            }
            else
            {
                this.ActorOwner.Rotation = endValue;
            }
        }

        public FTargetEventView ControlView
        {
            get { return this._controlView; }
        }

        public override string Text
        {
            get
            {
                return StoryUtility.GetTargetEventText(this);
            }
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorTurnToEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorTurnToEvent).TargetPosition = this.TargetPosition;
            (target as JsonActorTurnToEvent).IsLookAtPosition = this.UsePositionAsTarget;
            var jsonEvent = target as JsonActorTurnToEvent;
            (target as JsonActorTurnToEvent).TargetID = this.TargetEntity == null ? -1 : this.TargetEntity.ID;
            jsonEvent.TargetEntityNode = this.TargetEntityNode;
            jsonEvent.Offset = this.Offset;
            jsonEvent.IsAbsoluteOffset = this.IsAbsoluteOffset;
            jsonEvent.IsSmooth = this.IsSmooth;
            jsonEvent.SmoothingTime = this.SmoothingTime;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorTurnToEvent;
            this.UsePositionAsTarget = jsonEvent.IsLookAtPosition;
            this.TargetPosition = jsonEvent.TargetPosition;

            // In position mode the entity, node, offset and absolute-offset values are not read,
            // so they keep whatever this event already held.
            if (!this.UsePositionAsTarget)
            {
                // The as-cast gives null when the component found for the ID is not a
                // StoryEntity3D.
                this.TargetEntity = this.Sequence.OwnerStory.GetStoryComponent(jsonEvent.TargetID) as StoryEntity3D;
                this.TargetEntityNode = jsonEvent.TargetEntityNode;
                this.Offset = jsonEvent.Offset;
                this.IsAbsoluteOffset = jsonEvent.IsAbsoluteOffset;
            }

            this.IsSmooth = jsonEvent.IsSmooth;
            this.SmoothingTime = jsonEvent.SmoothingTime;
        }

        //
        //可视化编辑相关代码
        FEventControlView IVisualizedEvent.ControlView
        {
            // Both interface views return the same _controlView field.
            get { return this.ControlView; }
        }

        ITargetEventControlView ITargetEvent.ControlView
        {
            get { return this.ControlView; }
        }
    }
}
