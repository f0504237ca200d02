/*
 * Makes a bone of the owning StoryActor look at a fixed position or at another story entity
 * through an ActorBoneController. The controller is looked up by bone name once and cached.
 * OnTrigger enables it and records its current rotation. Each OnUpdateEvent computes the target
 * rotation with StoryUtility.GetTargetRotation, then applies it by easing from the start rotation
 * or by ramping the blend weight. OnFinish and OnStop disable the controller. With no controller,
 * or with entity targeting and no entity, trigger and update do nothing. The target entity is
 * saved by ID.
 */
using MUEngine.Implement;
using UnityEngine;

namespace PrilaTia.Story
{
    // 故事事件：朝向目标 (关键帧时间轴)
    // 使角色持续朝向目标，打断与过渡受角色身上的挂件控制
    /// <summary>
    /// 看向事件
    /// </summary>
    [FEvent(typeof(StoryActor), "朝向高级/看向目标", 15)]
    public class FActorLookAtEvent : FEvent, IActorEvent, ITargetEvent, ISmoothEvent, ITranslationMoveable, IRotationMoveable , IVisualizedEvent
    {
        [SerializeField] private string _boneName = string.Empty;
        [SerializeField] private float _blendRate = 1;
        [SerializeField] private bool _isLookAtPosition;
        [SerializeField] private Vector3 _targetPosition;
        [SerializeField] private StoryEntity3D _target;
        [SerializeField] private string _targetEntityNode = string.Empty;
        [SerializeField] private Vector3 _offset;
        [SerializeField] private bool _isAbsoluteOffset;
        [SerializeField] private bool _isSmooth = true;
        [SerializeField] private float _smoothingTime = 1f;

        /// <summary>
        /// Cached controller for BoneName; it can stay null if the bone has none.
        /// </summary>
        private ActorBoneController _boneCtrl;
        /// <summary>
        /// Marks that a lookup has run, so a failed lookup is not repeated every frame; it is reset
        /// together with _boneCtrl when BoneName changes.
        /// </summary>
        private bool hasSearchedCtrl;
        private Quaternion initRotation;
        public StoryActor ActorOwner { get { return Track.Timeline.StoryOwner as StoryActor; } }
        public string BoneName
        {
            get { return _boneName; }
            set
            {
                // Only a real change clears the cache, so assigning the same name again keeps the
                // controller already found.
                if (_boneName != value)
                {
                    _boneName = value;
                    _boneCtrl = null;
                    hasSearchedCtrl = false;
                }
            }
        }
        /// <summary>
        /// Clamped so the weight used in OnUpdateEvent stays within 0 to 1, e.g. 1.5 becomes 1.
        /// </summary>
        public float BlendRate { get { return _blendRate; } set { _blendRate = Mathf.Clamp(value, 0f, 1f); } }
        [NotifyChange] public bool UsePositionAsTarget { get { return _isLookAtPosition; } set { _isLookAtPosition = value; } }
        [NotifyChange] public Vector3 TargetPosition { get { return _targetPosition; } set { _targetPosition = value; } }
        [NotifyChange] public StoryEntity3D TargetEntity { get { return _target; } set { _target = value; } }
        [NotifyChange] public string TargetEntityNode { get { return _targetEntityNode; } set { _targetEntityNode = value; } }
        [NotifyChange] public Vector3 Offset { get { return _offset; } set { _offset = value; } }
        [NotifyChange] public bool IsAbsoluteOffset { get { return _isAbsoluteOffset; } set { _isAbsoluteOffset = value; } }
        public bool IsSmooth { get { return _isSmooth; } set { _isSmooth = value; } }
        public float SmoothingTime { get { return _smoothingTime; } set { _smoothingTime = value; } }
        public override string Text
        {
            get
            {
                string boneInfo = string.IsNullOrEmpty(BoneName) ? "未设置骨骼" : string.Format("骨骼 [{0}]", BoneName);
                return string.Format("{0} | {1}", StoryUtility.GetTargetEventText(this), boneInfo);
            }
        }
        public ActorBoneController BoneCtrl
        {
            get
            {
                // Lookup happens on first use, and again after BoneName changes.
                if (_boneCtrl == null && !hasSearchedCtrl)
                {
                    _boneCtrl = ActorOwner.GetBoneController(BoneName);
                    hasSearchedCtrl = true;
                }
                return _boneCtrl;
            }
        }
        public Vector3 SelfPosition
        {
            get
            {
                // 如果找到骨骼的话 以骨骼的位置为基点 否则以Actor位置为基点
                return BoneCtrl == null ? ActorOwner.Position : BoneCtrl.transform.position;
            }
        }
        /// <summary>
        /// One view serves as both the visualized-event view and the target-event view.
        /// </summary>
        public FTargetEventView ControlView { get { return _controlView; } }
        FEventControlView IVisualizedEvent.ControlView { get { return ControlView; } }
        ITargetEventControlView ITargetEvent.ControlView { get { return ControlView; } }
        private FTargetEventView _controlView;

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // 如果骨骼控制器丢失或者目标丢失则退出
            if (BoneCtrl == null)
                return;
            if (!UsePositionAsTarget && TargetEntity == null)
                return;

            BoneCtrl.enabled = true;
            // Starting rotation that the full-weight path eases away from.
            initRotation = BoneCtrl.CurrentRotation;
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // 如果骨骼控制器丢失或者目标丢失则退出
            if (BoneCtrl == null)
                return;
            if (!UsePositionAsTarget && TargetEntity == null)
                return;

            // 更新朝向
            Quaternion targetRotation = StoryUtility.GetTargetRotation(this, false);
            // Without smoothing, or once SmoothingTime has passed, the full target is used
            // straight away.
            float easeInOutValue = 1f;

            // 过渡时间计算
            if (IsSmooth && SmoothingTime > timeSinceTrigger)
            {
                // The tween input falls from 1 at the trigger toward 0 at SmoothingTime. Example:
                // with SmoothingTime 1, the input is 0.75 at 0.25 seconds; from 1 second on, this
                // branch is skipped and the value stays 1.
                easeInOutValue = FEasing.Tween(1, 0, (SmoothingTime - timeSinceTrigger) / SmoothingTime, FEasingType.EaseInOutQuad);
            }

            // Exact comparison: only a BlendRate of exactly 1 takes the full-weight path, and any
            // lower value fades the weight instead of the rotation.
            if (BlendRate == 1f)
            {
                // 满混合权重直接替换朝向
                BoneCtrl.BlendWeidght = 1f;// 满权重即可，不需要平滑
                // At full weight the smoothing goes into the rotation itself.
                BoneCtrl.LookAtRotation = Quaternion.Lerp(initRotation, targetRotation, easeInOutValue);
            }
            else
            {
                // 开始时间混合权重为0
                BoneCtrl.BlendWeidght = easeInOutValue * BlendRate;
                // Below full weight the target rotation is applied at once and smoothing goes into
                // the weight, e.g. BlendRate 0.5 with an ease value of 0.5 gives a weight of 0.25.
                BoneCtrl.LookAtRotation = targetRotation;
            }
        }

        /// <summary>
        /// Finishing and stopping only disable the controller; the bone rotation recorded at
        /// trigger is not written back.
        /// </summary>
        protected override void OnFinish()
        {
            // 在时间轴跳跃情况下，如果当前的关键帧激活状态与相邻时间帧不一样，
            // 则激活状态会发生改变，Finish调用时就有可能停止掉其它事件
            if (BoneCtrl != null)
                BoneCtrl.enabled = false;
        }

        protected override void OnStop()
        {
            // 在时间轴跳跃情况下，如果当前的关键帧激活状态与相邻时间帧不一样，
            // 则激活状态会发生改变，Stop调用时就有可能停止掉其它事件
            if (BoneCtrl != null)
                BoneCtrl.enabled = false;
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorLookAtEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorLookAtEvent).BoneName = BoneName;
            (target as JsonActorLookAtEvent).BlendRate = BlendRate;
            (target as JsonActorLookAtEvent).TargetPosition = TargetPosition;

            (target as JsonActorLookAtEvent).IsLookAtPosition = UsePositionAsTarget;
            // A missing target entity is written as ID -1.
            var jsonEvent = target as JsonActorLookAtEvent;
            (target as JsonActorLookAtEvent).TargetID = TargetEntity == null ? -1 : TargetEntity.ID;
            jsonEvent.TargetEntityNode = TargetEntityNode;
            jsonEvent.Offset = Offset;
            jsonEvent.IsAbsoluteOffset = IsAbsoluteOffset;
            jsonEvent.IsSmooth = IsSmooth;
            jsonEvent.SmoothingTime = SmoothingTime;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorLookAtEvent;
            // Setting BoneName through the property clears the cached controller when the name
            // differs.
            BoneName = jsonEvent.BoneName;
            // BlendRate is clamped again on load by its setter.
            BlendRate = jsonEvent.BlendRate;
            UsePositionAsTarget = jsonEvent.IsLookAtPosition;
            TargetPosition = jsonEvent.TargetPosition;

            // Entity, node and offset are read only for entity targeting; with a position target
            // they keep their current values.
            if (!UsePositionAsTarget)
            {
                // The entity is resolved from its ID through the owning story. A component that is
                // not a StoryEntity3D becomes null through the cast, and the event then does
                // nothing.
                TargetEntity = Sequence.OwnerStory.GetStoryComponent(jsonEvent.TargetID) as StoryEntity3D;
                TargetEntityNode = jsonEvent.TargetEntityNode;
                Offset = jsonEvent.Offset;
                IsAbsoluteOffset = jsonEvent.IsAbsoluteOffset;
            }
            IsSmooth = jsonEvent.IsSmooth;
            SmoothingTime = jsonEvent.SmoothingTime;
        }
    }
}
