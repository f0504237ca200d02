/*
 * Turns the story camera toward either a fixed world position or a target entity, optionally a
 * named node on it with an offset, while the event runs on a timeline. OnSaveInitState records the
 * camera rotation. OnUpdateEvent asks StoryUtility for the goal rotation on every update and
 * either eases toward it from that saved rotation or sets it outright. OnRestoreInitState puts the
 * saved rotation back. The JSON methods copy the settings to and from JsonCameraLookAtEvent,
 * storing the target entity as its ID.
 */
using MUEngine;
using UnityEngine;
using System;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryCamera), "朝向高级/看向目标", 15)]
    public class FCameraLookAtEvent : FEvent, ICameraEvent, ITargetEvent, ISmoothEvent, IVisualizedEvent
    {

        #region Fields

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

        /// <summary>
        /// The same view is returned through both the IVisualizedEvent and ITargetEvent ControlView
        /// members.
        /// </summary>
        private FTargetEventView _controlView;

        /// <summary>
        /// OnSaveInitState captures this camera rotation; it is the value OnRestoreInitState writes
        /// back and also the start point of the smoothing lerp in OnUpdateEvent.
        /// </summary>
        private Quaternion initOrientation;
        #endregion

        #region Properties

        /// <summary>
        /// This is null when the timeline's owner is not a StoryCamera, and every member that
        /// touches the camera reads through it.
        /// </summary>
        public StoryCamera CameraOwner { get { return Track.Timeline.StoryOwner as StoryCamera; } }

        public override int UpdatePriority { get { return FEventUpdateOrder.CameraRotation; } }

        public override string Text { get { return StoryUtility.GetTargetEventText(this); } }

        [NotifyChange]
        public bool UsePositionAsTarget
        {
            get { return _isLookAtPosition; }
            set { _isLookAtPosition = value; }
        }

        [NotifyChange]
        public StoryEntity3D TargetEntity
        {
            get { return _target; }
            set { _target = value; }
        }

        [NotifyChange]
        public string TargetEntityNode
        {
            get { return _targetEntityNode; }

            set { _targetEntityNode = value; }
        }

        [NotifyChange]
        public Vector3 TargetPosition
        {
            get { return _targetPosition; }
            set { _targetPosition = value; }
        }

        [NotifyChange]
        public Vector3 Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        [NotifyChange]
        public bool IsAbsoluteOffset
        {
            get { return _isAbsoluteOffset; }
            set { _isAbsoluteOffset = value; }
        }

        public bool IsSmooth
        {
            get { return _isSmooth; }
            set { _isSmooth = value; }
        }

        public float SmoothingTime
        {
            get { return _smoothingTime; }
            set { _smoothingTime = value; }
        }

        public Vector3 SelfPosition { get { return CameraOwner.Position; } }

        public FTargetEventView ControlView { get { return _controlView; } }

        FEventControlView IVisualizedEvent.ControlView { get { return ControlView; } }

        ITargetEventControlView ITargetEvent.ControlView { get { return ControlView; } }

        #endregion

        #region Methods

        protected override void OnSaveInitState()
        {
            initOrientation = CameraOwner.Rotation;
        }

        protected override void OnRestoreInitState()
        {
            CameraOwner.Rotation = initOrientation;
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            TriggerOnSkip = true;
        }

        /// <summary>
        /// The goal rotation is recomputed on every update, so a target that moves is followed.
        /// While smoothing is on and timeSinceTrigger is under SmoothingTime, percent is the share
        /// of that time still left (SmoothingTime 1 with 0.25 elapsed gives 0.75). It is eased with
        /// EaseInOutQuad and used to lerp from initOrientation, not from the rotation at trigger.
        /// After that the goal is set directly. A SmoothingTime of 0 never passes the check for a
        /// non-negative time, so the division is not reached.
        /// </summary>
        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // Entity mode with no entity assigned has nothing to face, so the camera is left as it
            // is.
            if (UsePositionAsTarget == false && TargetEntity == null)
                return;

            //  计算出朝向
            Quaternion dstRot = StoryUtility.GetTargetRotation(this, false);

            //  判断是否Smooth
            if (IsSmooth && SmoothingTime > timeSinceTrigger)
            {
                //  计算出当前Percent
                float percent = (SmoothingTime - timeSinceTrigger) / SmoothingTime;

                //  插值
                CameraOwner.Rotation = Quaternion.Lerp(initOrientation, dstRot, FEasing.Tween(1f, 0f, percent, FEasingType.EaseInOutQuad));
            }
            else
                CameraOwner.Rotation = dstRot;
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonCameraLookAtEvent);
        }

        /// <summary>
        /// The base fields are written first, then every setting of this event, whichever target
        /// mode is chosen.
        /// </summary>
        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            (target as JsonCameraLookAtEvent).TargetPosition = TargetPosition;

            (target as JsonCameraLookAtEvent).IsLookAtPosition = UsePositionAsTarget;

            JsonCameraLookAtEvent json = target as JsonCameraLookAtEvent;
            // An unassigned entity is written as ID -1.
            json.TargetID = TargetEntity == null ? -1 : TargetEntity.ID;

            json.TargetEntityNode = TargetEntityNode;

            json.Offset = Offset;

            json.IsAbsoluteOffset = IsAbsoluteOffset;

            json.IsSmooth = IsSmooth;
            json.SmoothingTime = SmoothingTime;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonCameraLookAtEvent json = source as JsonCameraLookAtEvent;

            UsePositionAsTarget = json.IsLookAtPosition;

            TargetPosition = json.TargetPosition;

            // Entity, node, offset and offset mode are read only in entity mode; in position mode
            // these properties keep the values they held before loading.
            if (UsePositionAsTarget == false)
            {
                // The as-cast gives null when the looked-up component is not a StoryEntity3D; the
                // event then has no target and OnUpdateEvent does nothing.
                TargetEntity = Sequence.OwnerStory.
                                    GetStoryComponent(json.TargetID) as StoryEntity3D;

                TargetEntityNode = json.TargetEntityNode;

                Offset = json.Offset;

                IsAbsoluteOffset = json.IsAbsoluteOffset;
            }
            IsSmooth = json.IsSmooth;
            SmoothingTime = json.SmoothingTime;
        }

        #endregion
    }
}
