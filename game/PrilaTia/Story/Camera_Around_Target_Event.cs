/*
 * Moves a story camera around either an actor or a fixed world point, following keyframed orbit
 * values. Each keyframe holds an FAroundState: a yaw angle in degrees, a horizontal distance and a
 * height above the centre. OnGetValueAt eases between the two neighbouring keyframes, and
 * OnUpdateUsingValue turns the blended state into a camera position and, depending on Mode, a
 * rotation. RecordKeyFrame works the other way, measuring the camera's current placement back into
 * a state. The relative subclass measures the angle against the actor's yaw, so the orbit turns
 * with the actor. Settings and keyframes are copied to and from a JSON event.
 */
using PrilaTia.Story;
using EngineScript;
using EngineScript.Serialization;
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    // 环绕状态关键帧值
    [Serializable]
    public class FAroundState
    {
        [SerializeField]
        private float _angle;
        /// <summary>
        /// Kept non-negative through the Distance setter, which stores a value such as -2 as 0.
        /// </summary>
        [SerializeField]
        private float _distance;
        [SerializeField]
        private float _yOffset;

        // 角度偏移
        public float Angle { get { return _angle; } set { _angle = value; } }
        // 距离
        public float Distance { get { return _distance; } set { _distance = value >= 0 ? value : 0; } }
        // Y偏移
        public float YOffset { get { return _yOffset; } set { _yOffset = value; } }

        // 进行插值
        public static FAroundState Lerp(FAroundState start, FAroundState end, float t)
        {
            // Mathf.Lerp clamps t to 0..1. Angles blend as plain numbers, so going from 350 to 10
            // at t = 0.5 gives 180, not 0.
            return new FAroundState()
            {
                Angle = Mathf.Lerp(start.Angle, end.Angle, t),
                Distance = Mathf.Lerp(start.Distance, end.Distance, t),
                YOffset = Mathf.Lerp(start.YOffset, end.YOffset, t),
            };
        }

    }

    // 摄像机环绕目标事件
    [FEvent(typeof(StoryCamera), typeof(FCameraPositionTrack), "位置高级/环绕目标 (关键帧)", 11)]
    public class FCameraAroundTargetEvent : FSimpleKeyFrameEvent<FKeyFrameAroundState, FAroundState>, ICameraEvent, IVisualizedEvent, IRotationMoveable
    {
        // 是否环绕位置
        [SerializeField]
        private bool _isAroundPosition;
        // 目标
        [SerializeField]
        private StoryActor _target;
        // 目标Y位置偏移
        [SerializeField]
        private float _targetYOffset;
        // 目标位置
        [SerializeField]
        private Vector3 _targetPosition;

        // 环绕时视角模式
        [SerializeField]
        private ECameraAroundMode _mode = ECameraAroundMode.LookAtTarget;
        // 以俯仰看目标时，需要的Pitch方向上目标角度
        [SerializeField]
        private float _lookAtPitch;

        //=============================================================
        // 拥有者
        public StoryCamera CameraOwner { get { return Track.Timeline.StoryOwner as StoryCamera; } }
        // 优先级
        public override int UpdatePriority { get { return 200; } }

        // 是否环绕位置
        [NotifyChange]
        public virtual bool IsAroundPosition { get { return _isAroundPosition; } set { _isAroundPosition = value; } }
        // 目标
        [NotifyChange]
        public StoryActor Target { get { return _target; } set { _target = value; } }
        // 目标Y位置偏移
        [NotifyChange]
        public float TargetYOffset { get { return _targetYOffset; } set { _targetYOffset = value; } }
        // 目标位置
        [NotifyChange]
        public Vector3 TargetPosition { get { return _targetPosition; } set { _targetPosition = value; } }
        // 环绕时视角模式
        public ECameraAroundMode Mode { get { return _mode; } set { _mode = value; } }
        // 以俯仰看目标时，需要的Pitch方向上目标角度
        public float LookAtPitch { get { return _lookAtPitch; } set { _lookAtPitch = value; } }

        //=============================================================
        // 事件控制显示

        // 事件控制显示
        private FCameraAroundTargetView _controlView;
        // 事件控制视图
        public FCameraAroundTargetView ControlView { get { return _controlView; } }
        /// <summary>
        /// Exposes the typed view through the IVisualizedEvent contract.
        /// </summary>
        FEventControlView IVisualizedEvent.ControlView { get { return ControlView; } }
        //=============================================================
        // 内部方法

        // 初始状态
        private Vector3 initPosition;
        /// <summary>
        /// Written together with initPosition by OnSaveInitState and read back by
        /// OnRestoreInitState.
        /// </summary>
        private Quaternion initRotation;
        // 保存初始状态
        protected override void OnSaveInitState()
        {
            // Takes a snapshot of the camera before the event moves it, so OnRestoreInitState can
            // put it back.
            initPosition = CameraOwner.Position;
            initRotation = CameraOwner.Rotation;
        }
        // 恢复为初始状态
        protected override void OnRestoreInitState()
        {
            CameraOwner.Position = this.initPosition;
            CameraOwner.Rotation = this.initRotation;
        }
        // 使用当前状态记录关键帧
        public override void RecordKeyFrame()
        {
            // With no fixed point and no actor there is no centre to measure against, so no
            // keyframe is recorded.
            if (this.IsAroundPosition == false && Target == null)
            {
                return;
            }

            Vector3 targetPosition = GetTargetPosition();

            FAroundState state = new FAroundState();
            // Distance is measured on the XZ plane only, and height goes into YOffset. For
            // example, a camera at (3,5,4) and a centre at (0,1,0) give Distance 5 and YOffset 4.
            Vector3 camera = CameraOwner.Position;
            camera.y = 0;
            Vector3 target = targetPosition;
            target.y = 0;

            state.Distance = Vector3.Distance(camera, target);
            state.YOffset = CameraOwner.Position.y - targetPosition.y;

            // Taken through the virtual method so that the relative subclass can store the angle
            // against the actor's yaw.
            state.Angle = GetAroundAngleFromCamera();

            this.RecordKeyFrame(state);
        }

        // 更新值
        protected override void OnUpdateUsingValue(FAroundState value)
        {
            if (value == null)
            {
                return;
            }

            // 如果不是环绕目标的映射，但是找不到目标，直接返回什么事都不干
            if (this.IsAroundPosition == false && Target == null)
            {
                return;
            }

            // The position is the centre, raised by YOffset, plus +Z turned by the angle about Y
            // and scaled by Distance. With angle 90, Distance 5, YOffset 2 and centre (0,1,0), the
            // camera lands at (5,3,0). This is the inverse of the measurement done in
            // RecordKeyFrame.
            Vector3 targetPosition = GetTargetPosition();
            Vector3 cameraPosition = targetPosition;
            cameraPosition.y += value.YOffset;

            // 计算xz平面的投影向量
            Vector3 direction = new Vector3(0, 0, 1);
            direction = Quaternion.Euler(new Vector3(0, GetCameraAngleFromArouondState(value), 0)) * direction;
            direction *= value.Distance;

            cameraPosition += direction;
            CameraOwner.Position = cameraPosition;

            // LookAtTarget aims straight at the centre, including the height difference. Any other
            // Mode value leaves the rotation as it was.
            if (Mode == ECameraAroundMode.LookAtTarget)
            {
                Vector3 lookAtDir = targetPosition - CameraOwner.Position;
                CameraOwner.Rotation = Quaternion.LookRotation(lookAtDir, Vector3.up);
            }
            else if (Mode == ECameraAroundMode.LookAtTargetWithPitch)
            {
                // 设置朝向目标
                Vector3 lookAtXZDir = targetPosition - CameraOwner.Position;
                // The direction is flattened so that only the yaw comes from the target, and the
                // pitch is then replaced by LookAtPitch.
                lookAtXZDir.y = 0;

                Quaternion rot = Quaternion.LookRotation(lookAtXZDir, Vector3.up);
                Vector3 eular = rot.eulerAngles;
                eular.x = this.LookAtPitch;
                CameraOwner.Rotation = Quaternion.Euler(eular);
            }
        }
        // 获取给定帧位置的值
        protected override FAroundState OnGetValueAt(float frame, FKeyFrameAroundState leftKeyFrame, FKeyFrameAroundState rightKeyFrame)
        {
            // GetEasingPercent comes from the base class and turns the frame into the blend factor
            // between the two keyframes.
            float percent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);
            return FAroundState.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, percent);
        }

        //=============================================================
        // 内部方法

        // 获取目标位置
        public Vector3 GetTargetPosition()
        {
            // TargetYOffset applies only in actor mode. With no actor, the centre falls back to
            // the world origin.
            if (this.IsAroundPosition)
            {
                return this.TargetPosition;
            }
            else
            {
                return Target == null ? Vector3.zero : Target.Position + new Vector3(0, TargetYOffset, 0);
            }
        }

        /// <summary>
        /// Vector3.Angle is unsigned (0..180), so a negative x side maps to 360 minus the angle.
        /// For example, an offset of (-1,0,0) gives 90 and becomes 270, which
        /// Quaternion.Euler(0,270,0) turns back into -X. The result lies in 0..360.
        /// </summary>
        protected virtual float GetAroundAngleFromCamera()
        {
            Vector3 targetPosition = GetTargetPosition();

            Vector3 cameraAround_XZ = CameraOwner.Position - targetPosition;
            cameraAround_XZ.y = 0;

            // 计算xz平面的投影向量
            float angle = Vector3.Angle(new Vector3(0, 0, 1), cameraAround_XZ);
            if (cameraAround_XZ.x < 0)
            {
                return (360 - angle) % 360;
            }
            return angle;
        }

        /// <summary>
        /// In the base event the stored angle is used directly as the world yaw.
        /// </summary>
        protected virtual float GetCameraAngleFromArouondState(FAroundState aroundState)
        {
            return aroundState.Angle;
        }


        // 获取对应的Json事件类型
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonCameraAroundTargetEvent);
        }
        // 设置值到Json事件
        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var _target = target as JsonCameraAroundTargetEvent;

            _target.IsAroundPosition = this.IsAroundPosition;
            // -1 is written when no actor is set.
            _target.TargetID = Target == null ? -1 : Target.ID;
            _target.TargetPosition = this.TargetPosition;

            _target.TargetYOffset = this.TargetYOffset;

            _target.Mode = this.Mode;
            _target.LookAtPitch = this.LookAtPitch;

            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                _target.KeyFrames.Add(new JsonKeyFrameAroundState(KeyFrames[i]));
            }
        }
        // 从Json事件得到值
        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var _source = source as JsonCameraAroundTargetEvent;
            this.IsAroundPosition = _source.IsAroundPosition;
            this.TargetPosition = _source.TargetPosition;
            // The actor is looked up by ID only in actor mode. In point mode, Target keeps
            // whatever value it already had.
            if (!this.IsAroundPosition)
            {
                this.Target = this.Sequence.OwnerStory.GetStoryComponent(_source.TargetID) as StoryActor;
            }

            this.TargetYOffset = _source.TargetYOffset;

            this.Mode = _source.Mode;
            this.LookAtPitch = _source.LookAtPitch;

            for (int i = 0; i < _source.KeyFrames.Count; i++)
            {
                // Each keyframe is added with its frame, value and easing type.
                this.OnAddKeyFrameAt(_source.KeyFrames[i].Frame, _source.KeyFrames[i].Value, _source.KeyFrames[i].EasingType);
            }
        }
    }

    // 以相对角度环绕目标
    [FEvent(typeof(StoryCamera), typeof(FCameraPositionTrack), "位置高级/以相对角度环绕目标 (关键帧)", 12)]
    public class FCameraAroundTargetRelativeEvent : FCameraAroundTargetEvent
    {
        /// <summary>
        /// Always reports false, so the actor is the orbit centre whatever value was stored. The
        /// inherited setter still writes the field.
        /// </summary>
        public override bool IsAroundPosition { get { return false; } }

        protected override float GetAroundAngleFromCamera()
        {
            // Stores the angle relative to the actor's yaw. A camera at world angle 120 around an
            // actor with yaw 90 records 30. The result can be negative; 10 minus 350 gives -340.
            float cameraAngle = base.GetAroundAngleFromCamera();

            float targetAngle = 0;
            if (Target != null)
            {
                targetAngle = Target.Rotation.eulerAngles.y;
            }

            return cameraAngle - targetAngle;
        }

        protected override float GetCameraAngleFromArouondState(FAroundState aroundState)
        {
            float targetAngle = 0;
            if (Target != null)
            {
                targetAngle = Target.Rotation.eulerAngles.y;
            }

            // Adds the actor's yaw back, so 30 with an actor yaw of 90 gives 120. Quaternion.Euler
            // accepts any value, including negative ones.
            return aroundState.Angle + targetAngle;
        }

        // 获取对应的Json事件类型
        protected override Type OnGetJsonEventType()
        {
            // Uses its own JSON type so that loading recreates the relative variant.
            return typeof(JsonCameraAroundTargetRelativeEvent);
        }
    }
}
