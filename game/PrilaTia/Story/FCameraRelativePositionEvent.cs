/*
 * Moves the story camera on every update to a point computed by StoryUtility.GetTargetPosition
 * from a target entity and this event, whose Offset shifts that point. OnSaveInitState captures
 * the camera's position and rotation: the position is the start of the eased approach, and both
 * are put back by OnRestoreInitState, while updates never change the rotation.
 * RecordUsingCurrentState works the other way, deriving Offset from where the camera stands now.
 * The JSON methods store the target as an ID, with -1 for none, and resolve it back through the
 * owning story.
 */
using PrilaTia.Story;
using EngineScript.Serialization;
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 摄像机相对角色的位置。区别于FCameraSetPositionEvent
    /// 权值为200 表示在 角色和场景之后的方式执行
    /// </summary>
    [FEvent(typeof(StoryCamera), "位置高级/相对位置", 13)]
    public class FCameraRelativePositionEvent : FEvent, ICameraEvent, ITargetEvent, ISmoothEvent, ITranslationMoveable, IRotationMoveable, IVisualizedEvent
    {
        // 目标角色
        [SerializeField]
        private StoryEntity3D _target;
        // 目标点
        [SerializeField]
        private Vector3 _targetPosition;
        // 角色动态名字
        [SerializeField]
        private string _targetEntityNode = string.Empty;
        // 偏移
        [SerializeField]
        private Vector3 _offset = new Vector3(0f, 0f, 5f);
        // 绝对偏移
        [SerializeField]
        private bool _isAbsoluteOffset = true;

        // 平滑处理
        [SerializeField]
        private bool _isSmooth = true;
        // 平滑时间
        [SerializeField]
        private float _smoothingTime = 1f;

        //=============================================================
        // 拥有者
        public StoryCamera CameraOwner { get { return Track.Timeline.StoryOwner as StoryCamera; } }
        // 优先级
        public override int UpdatePriority { get { return FEventUpdateOrder.CameraPosition; } }
        // 是否使用世界坐标作为目标点
        public bool UsePositionAsTarget { get { return false; } set { } }
        // 目标角色
        [NotifyChange]
        public StoryEntity3D TargetEntity { get { return _target; } set { _target = value; } }

        // 目标角色的Node
        [NotifyChange]
        public string TargetEntityNode
        {
            get
            {
                return _targetEntityNode;
            }
            set
            {
                _targetEntityNode = value;
            }
        }

        // 目标点
        [NotifyChange]
        public Vector3 TargetPosition { get { return _targetPosition; } set { _targetPosition = value; } }
        // 偏移
        [NotifyChange]
        public Vector3 Offset { get { return _offset; } set { _offset = value; } }
        // 是否绝对偏移，false表示把角色当做TransformModel，应用完四元数之后加上偏移，否则应用偏移之后再应用Rotaiton四元数
        [NotifyChange]
        public bool IsAbsoluteOffset { get { return _isAbsoluteOffset; } set { _isAbsoluteOffset = value; } }

        // 是否平滑
        public bool IsSmooth { get { return _isSmooth; } set { _isSmooth = value; } }
        // 平滑时间
        public float SmoothingTime { get { return _smoothingTime; } set { _smoothingTime = value; } }

        // 显示文本
        public override string Text { get { return StoryUtility.GetTargetEventText(this); } }

        // 自身位置
        public Vector3 SelfPosition { get { return CameraOwner.Position; } }

        //=============================================================
        // 事件控制显示
        // 事件控制显示
        private FTargetEventView _controlView;
        // 事件控制视图
        public FTargetEventView ControlView { get { return _controlView; } }
        /// <summary>
        /// Explicit implementations hand the same FTargetEventView to callers that go through
        /// IVisualizedEvent or ITargetEvent.
        /// </summary>
        FEventControlView IVisualizedEvent.ControlView { get { return ControlView; } }
        ITargetEventControlView ITargetEvent.ControlView { get { return ControlView; } }

        //=============================================================
        // 内部方法

        // 初始状态
        private Vector3 initPosition;
        /// <summary>
        /// Only initPosition feeds the smoothing, while initOrientation is used only when
        /// restoring.
        /// </summary>
        private Quaternion initOrientation;
        // 保存初始状态
        protected override void OnSaveInitState()
        {
            initPosition = CameraOwner.Position;
            initOrientation = CameraOwner.Rotation;
        }
        // 恢复为初始状态
        protected override void OnRestoreInitState()
        {
            CameraOwner.Position = initPosition;
            CameraOwner.Rotation = initOrientation;
        }

        // 持续更新时
        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // With no target the camera keeps whatever position it already had.
            if (this.TargetEntity == null)
            {
                return;
            }

            // The target point is recomputed on every update, so the camera follows the entity as
            // it moves.
            Vector3 targetPosition = StoryUtility.GetTargetPosition(this, false);

            // Snaps to the target once smoothing ends; before that it eases from the saved start
            // position with EaseInOutQuad, e.g. halfway through gives 0.5.
            if (!this.IsSmooth || timeSinceTrigger >= this.SmoothingTime)
            {
                CameraOwner.Position = targetPosition;
            }
            else
            {
                // This branch runs only while timeSinceTrigger < SmoothingTime, so percent stays
                // below 1. For example, 0.25 s into a 1 s smoothing gives 0.25, which
                // EaseInOutQuad turns into 0.125.
                float percent = timeSinceTrigger / this.SmoothingTime;
                // Each frame interpolates from the saved initPosition rather than from the
                // camera's current position, so the result depends only on elapsed time and the
                // current target point.
                CameraOwner.Position = Vector3.Lerp(initPosition, targetPosition, FEasing.Tween(0, 1, percent, FEasingType.EaseInOutQuad));
            }
        }

        // 使用当前状态计算
        public void RecordUsingCurrentState()
        {
            // Without a target, Offset is left as it was.
            if (this.TargetEntity == null)
            {
                return;
            }

            // Offset is zeroed first so GetTargetPosition returns the bare target point; the
            // camera's difference from it becomes the new offset.
            Offset = Vector3.zero;
            Vector3 targetPosition = StoryUtility.GetTargetPosition(this, false);

            // For example, a camera at (0, 2, -5) with a bare target point of (0, 1, 0) gives an
            // Offset of (0, 1, -5).
            Offset = CameraOwner.Position - targetPosition;
        }

        //  获取对应的Json事件类型
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonCameraRelativePositionEvent);
        }
        // 设置值到Json事件
        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            var realTarget = target as JsonCameraRelativePositionEvent;
            // A missing target is written as -1.
            if (TargetEntity == null)
            {
                realTarget.TargetID = -1;
            }
            else
            {
                realTarget.TargetID = TargetEntity.ID;
            }

            realTarget.Offset = this.Offset;
            realTarget.IsAbsoluteOffset = this.IsAbsoluteOffset;
            realTarget.TargetEntityNode = this.TargetEntityNode;
            realTarget.IsSmooth = this.IsSmooth;
            realTarget.SmoothingTime = this.SmoothingTime;
        }
        // 从Json事件得到值
        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            var realSource = source as JsonCameraRelativePositionEvent;
            // The target is looked up by ID, and an unresolved ID leaves TargetEntity null so
            // updates do nothing.
            TargetEntity = Sequence.OwnerStory.GetStoryComponent(realSource.TargetID) as StoryEntity3D;
            // The node name and the other settings are copied as they stand, after the target has
            // been resolved above.
            this.TargetEntityNode = realSource.TargetEntityNode;

            this.Offset = realSource.Offset;
            this.IsAbsoluteOffset = realSource.IsAbsoluteOffset;
            this.IsSmooth = realSource.IsSmooth;
            this.SmoothingTime = realSource.SmoothingTime;
        }
    }
}
