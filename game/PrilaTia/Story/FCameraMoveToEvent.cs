/*
 * Moves the story camera over the event's length from wherever it is at trigger to a destination,
 * easing position and Euler rotation together. The destination is either the fixed TargetPosition
 * and TargetRotation, or, with TargetAsPrePlayState set, the story config's final camera state. In
 * that second mode the camera manager's initial state is the fallback, and the initial field of
 * view is used as well. OnTrigger captures the start values, OnUpdateEvent interpolates toward
 * GetDestination, OnFinish snaps to it, and OnStop clears the cached destination. OnSaveInitState
 * and OnRestoreInitState keep their own snapshot of position, rotation and field of view, apart
 * from the start values.
 */
using UnityEngine;
using MUEngine;
using System;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryCamera), "位置高级/移动至", 14)]
    public class FCameraMoveToEvent : FEvent, ICameraMoveEvent
    {
        #region Fields
        [SerializeField]
        private bool _targetAsPrePlayState = false;

        [SerializeField]
        private Vector3 _targetPosition = Vector3.zero;

        [SerializeField]
        private Vector3 _targetRotation = Vector3.zero;

        [SerializeField]
        private FEasingType _easingType = FEasingType.EaseInOutQuad;

        /// <summary>
        /// OnSaveInitState takes this snapshot and OnRestoreInitState writes it back; triggering
        /// the event does not change it.
        /// </summary>
        private Vector3 initPosition;
        private Quaternion initRotation;
        private float initFOV;

        /// <summary>
        /// These values, captured at trigger time, are the from-side of every lerp in
        /// OnUpdateEvent.
        /// </summary>
        private Vector3 startPosition;
        private Vector3 startRotation;
        private float startFOV;

        /// <summary>
        /// The restore-mode destination is filled on the first GetDestination call and kept until
        /// OnStop, so the config and manager are not queried again on each update.
        /// </summary>
        private Vector3? cachedDstPos;
        private Vector3? cachedDstDir;

        #endregion

        #region Properties
        public StoryCamera CameraOwner { get { return Track.Timeline.StoryOwner as StoryCamera; } }

        public override int UpdatePriority { get { return 201; } }

        public bool TargetAsPrePlayState
        {
            get { return _targetAsPrePlayState; }

            set { _targetAsPrePlayState = value; }
        }

        public Vector3 TargetPosition
        {
            get { return _targetPosition; }

            set { _targetPosition = value; }
        }

        public Vector3 TargetRotation
        {
            get { return _targetRotation; }

            // The value goes through the same MUUtility.FormatRotation call that OnTrigger applies
            // to the start rotation, so both ends of the Euler lerp are in one form; values loaded
            // from JSON pass through it too.
            set { _targetRotation = MUUtility.FormatRotation(value); }
        }

        public FEasingType EasingType
        {
            get { return _easingType; }

            set { _easingType = value; }
        }

        public override string Text
        {
            get
            {
                if (TargetAsPrePlayState)
                    return "恢复至游戏状态";
                return string.Format("移动至 {0}", TargetPosition);
            }
        }
        #endregion

        #region Methods

        protected override void SetDefaultValues()
        {
            TriggerOnSkip = true;
            TargetPosition = MUUtility.ScreenCenterToUpGroundPosition();
        }

        protected override void OnSaveInitState()
        {
            initPosition = CameraOwner.Position;
            initRotation = CameraOwner.Rotation;
            initFOV = CameraOwner.FieldOfView;
        }

        protected override void OnRestoreInitState()
        {
            CameraOwner.Position = initPosition;
            CameraOwner.Rotation = initRotation;
            CameraOwner.FieldOfView = initFOV;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            startPosition = CameraOwner.Position;
            startRotation = MUUtility.FormatRotation(CameraOwner.Rotation.eulerAngles);
            startFOV = CameraOwner.FieldOfView;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // Before easing, progress is timeSinceTrigger over the whole LengthTime; for example,
            // 1.5 of 3 seconds gives 0.5.
            float percent = FEasing.Tween(0, 1, timeSinceTrigger / LengthTime, EasingType);

            Vector3 dstPosition, dstRotation;
            // dstFOV comes back as -1 for a fixed target, and the field of view is only tweened
            // when it is positive, so it changes only in restore mode.
            float dstFOV;
            GetDestination(out dstPosition, out dstRotation, out dstFOV);

            Vector3 pos = Vector3.Lerp(startPosition, dstPosition, percent);
            CameraOwner.Position = pos;

            // Only the yaw is adjusted against the start yaw before the component-wise lerp. Pitch
            // and roll are lerped as stored; halfway from (0,0,0) to (0,90,0) gives (0,45,0).
            dstRotation.y = StoryUtility.GetFormatedAngleValue(startRotation.y, dstRotation.y);
            Vector3 rot = Vector3.Lerp(startRotation, dstRotation, percent);
            CameraOwner.Rotation = Quaternion.Euler(rot);

            //  视野
            if (dstFOV > 0)
                CameraOwner.FieldOfView = Mathf.Lerp(startFOV, dstFOV, percent);
        }

        /// <summary>
        /// Setting the exact destination here means the final pose does not depend on the progress
        /// reached at the last update.
        /// </summary>
        protected override void OnFinish()
        {
            Vector3 dstPosition, dstRotation;
            float dstFOV;
            GetDestination(out dstPosition, out dstRotation, out dstFOV);

            CameraOwner.Position = dstPosition;
            CameraOwner.Rotation = Quaternion.Euler(dstRotation);

            if (dstFOV > 0)
                CameraOwner.FieldOfView = dstFOV;
        }

        protected override void OnStop()
        {
            cachedDstPos = null;
            cachedDstDir = null;
        }

        /// <summary>
        /// Fixed mode returns the stored target with field of view -1, which callers skip. Restore
        /// mode reads the field of view from the manager on every call, then returns the cached
        /// pose when both parts are set. Otherwise it asks the story config for its final camera
        /// state and falls back to the manager's initial position and rotation when that returns
        /// false. Either result is then cached.
        /// </summary>
        private void GetDestination(out Vector3 dstPosition, out Vector3 dstRotation, out float dstFOV)
        {
            if (TargetAsPrePlayState == false)
            {
                dstPosition = TargetPosition;
                dstRotation = TargetRotation;
                dstFOV = -1f;
                return;
            }

            dstFOV = StoryCameraManager.Instance.InitCameraState.FieldOfView;

            if (cachedDstPos != null && cachedDstDir != null)
            {
                dstPosition = (Vector3)cachedDstPos;
                dstRotation = (Vector3)cachedDstDir;
                return;
            }

            if (Sequence.OwnerStory.Config.GetCameraFinalState(out dstPosition, out dstRotation) == false)
            {
                dstPosition = StoryCameraManager.Instance.InitCameraState.Position;
                dstRotation = StoryCameraManager.Instance.InitCameraState.Rotation.eulerAngles;
            }

            cachedDstPos = dstPosition;
            cachedDstDir = dstRotation;
        }

        /// <summary>
        /// Restore mode has no fixed point to draw, so it returns null; otherwise the path is the
        /// single target position.
        /// </summary>
        Vector3[] ICameraMoveEvent.GetCameraPathNode()
        {
            if (TargetAsPrePlayState == true)
                return null;
            return new Vector3[] { TargetPosition };
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonCameraMoveToEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            (target as JsonCameraMoveToEvent).TargetAsPrePlayState = TargetAsPrePlayState;

            (target as JsonCameraMoveToEvent).TargetPosition = TargetPosition;

            (target as JsonCameraMoveToEvent).TargetRotation = TargetRotation;

            (target as JsonCameraMoveToEvent).EasingType = EasingType;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonCameraMoveToEvent json = source as JsonCameraMoveToEvent;

            TargetAsPrePlayState = json.TargetAsPrePlayState;

            TargetPosition = json.TargetPosition;

            TargetRotation = json.TargetRotation;

            EasingType = json.EasingType;
        }

        #endregion
    }
}
