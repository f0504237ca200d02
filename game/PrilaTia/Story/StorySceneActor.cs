/*
 * Base for actors that, in Game mode, drive an existing scene entity instead of loading their own.
 * When IsUsingSceneActor holds, OnLoadResource takes the entity from OnGetActorEntity and reloads
 * its animation. PrePlay then caches the entity's position, rotation, scale, visibility and shadow
 * level before it may apply the story's start values, and AfterPlay puts the cached values back.
 * Outside that mode, the base loading and PrePlay run instead. The two flags are serialized by
 * Unity and copied to and from the JSON component.
 */
using MUEngine;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Represents the actor which use the real game actor sometime
    /// </summary>
    public abstract class StorySceneActor : StoryActorWithLua
    {
        /// <summary>
        /// If true, the actor keeps its current scene position, rotation, scale and visibility in [PrePlay]
        /// </summary>
        [UnityEngine.SerializeField]
        private bool _initAsSceneState = true;

        /// <summary>
        /// If true, the actor will reset position and rotation after playing
        /// </summary>
        [UnityEngine.SerializeField]
        private bool _resetWhenFinished = true;

        #region cache

        /// <summary>
        /// A snapshot written in PrePlay and read in AfterPlay. It holds real values only when
        /// PrePlay ran in scene-actor mode.
        /// </summary>
        private Vector3 initPosition;
        private Quaternion initRotation;
        private Vector3 initScale;
        private bool initVisiblity;
        private EActorShadowLevel initShadowLevel;

        #endregion

        #region Properties

        public bool InitAsSceneState
        {
            get
            {
                return _initAsSceneState;
            }
            set
            {
                _initAsSceneState = value;
            }
        }

        public bool ResetWhenFinished
        {
            get
            {
                return _resetWhenFinished;
            }
            set
            {
                _resetWhenFinished = value;
            }
        }

        #endregion

        protected virtual bool IsUsingSceneActor
        {
            // Subclasses narrow this condition. The base version reads OwnerStory.Mode, so it
            // requires an owning story.
            get { return this.OwnerStory.Mode == EStoryMode.Game; }
        }

        protected override bool OnLoadResource()
        {
            if (IsUsingSceneActor)
            {
                this.actorEntity = OnGetActorEntity();

                // 重新加载动画
                ReloadAnimation();

                // Returns true without loading any asset, because the scene already owns the
                // entity.
                return true;
            }

            return base.OnLoadResource();
        }

        #region inherited methods

        public override void PrePlay()
        {
            if (IsUsingSceneActor)
            {
                // 状态缓存
                initPosition = this.Position;
                initRotation = this.Rotation;
                initScale = Scale;
                initVisiblity = Visible;
                initShadowLevel = GetShadowLevel();

                // 位置、朝向、大小都按剧情库中设置
                if (!InitAsSceneState)
                {
                    Position = StartPosition;
                    // StartRotation holds Euler angles, so a value of (0, 90, 0) becomes a
                    // 90-degree turn about Y.
                    Rotation = Quaternion.Euler(StartRotation);
                    Scale = StartScale;
                    Visible = !HideWhenStart;
                }

                // 阴影类型强制设置
                SetShadowLevel(ShadowLevel);
            }
            else
            {
                // Non-scene actors use the base setup instead of the cache. AfterPlay also skips
                // the restore for them.
                base.PrePlay();
            }
        }

        public override void AfterPlay()
        {
            // The base after-play step runs for every actor before the restore.
            base.AfterPlay();

            if (IsUsingSceneActor)
            {
                // 回到剧情结束前的状态
                if (ResetWhenFinished)
                {
                    // Position and rotation come back only when ResetWhenFinished is set. Scale,
                    // visibility and shadow level are restored in either case.
                    this.Position = initPosition;
                    this.Rotation = initRotation;
                }

                this.Scale = initScale;
                this.Visible = initVisiblity;
                this.SetShadowLevel(initShadowLevel);
            }
        }

        #endregion

        protected override void OnSetValueToJsonComponent(JsonStoryComponent target)
        {
            base.OnSetValueToJsonComponent(target);

            // The cast needs the subclass's JsonType to be JsonSceneActor or derived from it.
            var jsonTarget = target as JsonSceneActor;
            jsonTarget.InitAsSceneState = InitAsSceneState;
            jsonTarget.ResetWhenFinished = ResetWhenFinished;
        }

        protected override void OnGetValueFromJsonEvent(JsonStoryComponent source)
        {
            base.OnGetValueFromJsonEvent(source);

            var jsonSource = source as JsonSceneActor;
            InitAsSceneState = jsonSource.InitAsSceneState;
            ResetWhenFinished = jsonSource.ResetWhenFinished;
        }
    }
}
