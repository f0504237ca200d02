/*
 * Places a particle effect prefab at a fixed world position, Euler rotation and uniform scale when
 * triggered, and deletes it on stop, on finish or on a new trigger. Preloading requests the prefab
 * through MURoot.ResMgr and releases it before invoking the callback. When the sequence is not
 * playing, each update re-simulates the effect's particle systems and poses its animators at the
 * elapsed time, while pause and resume freeze or restart them. It implements IVisualizedEvent,
 * ITranslationMoveable and IRotationMoveable, exposing its control view, position and rotation.
 * Settings round-trip through JsonPlaySceneEffectEvent.
 */
using System;
using UnityEngine;
using MUEngine;
using MUEngine.Implement;
using System.IO;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryEffect), "播放粒子特效", 0)]
    public class FPlaySceneEffectEvent : FPreloadEvent, IVisualizedEvent, ITranslationMoveable, IRotationMoveable
    {
        [SerializeField]
        private string _resourceName;
        [SerializeField]
        private Vector3 _position;
        [SerializeField]
        private Vector3 _rotation;
        /// <summary>
        /// Applied equally to all three axes; the default of 1 keeps the prefab's own size.
        /// </summary>
        [SerializeField]
        private float _scale = 1.0f;

        private FSceneEffectView _controlView;
        private Entity attachedEffect;

        public bool EnablePreview = false;
        public float PreivewPeriod = 3.0f;

        public string ResourceName
        {
            get { return _resourceName; }
            // Unlike the camera effect event, assigning here leaves a live effect alone; a new
            // name is used from the next trigger onward.
            set { _resourceName = value; }
        }

        public string FullName
        {
            get
            {
                if (string.IsNullOrEmpty(_resourceName))
                {
                    return string.Empty;
                }
                return MUUtility.GetNameWithExtension(ResourceName, ".prefab");
            }
        }

        [NotifyChange]
        public Vector3 Position
        {
            get { return _position; }
            set { _position = value; }
        }

        [NotifyChangeRotation]
        public Vector3 Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public float Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        public override string Text
        {
            get
            {
                string fileName = Path.GetFileNameWithoutExtension(ResourceName);
                // Shows the file name without its extension together with Position's Vector3 text
                // form.
                return string.Format("[{0}]－{1}", fileName, Position);
            }
        }

        public FSceneEffectView ControlView
        {
            get { return _controlView; }
        }

        FEventControlView IVisualizedEvent.ControlView
        {
            get { return ControlView; }
        }

        protected override void SetDefaultValues()
        {
            Position = MUUtility.ScreenCenterToUpGroundPosition();
        }

        protected override void OnStartPreload(Action loadedCallback)
        {
            // With no resource the callback runs immediately so the preload still counts as
            // finished.
            if (string.IsNullOrEmpty(ResourceName))
            {
                if (loadedCallback != null)
                {
                    loadedCallback();
                }
                return;
            }

            MURoot.ResMgr.GetAsset(FullName,
                (name, obj) =>
                {
                    // The asset is released as soon as it arrives and only then is loadedCallback
                    // invoked.
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                    if (loadedCallback != null)
                    {
                        loadedCallback();
                    }
                },
                LoadPriority.Normal, ECacheType.cacheCondition);
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // Deletes any instance from an earlier trigger so re-triggering replaces the effect
            // instead of stacking copies.
            DestroyEffect();
            // Rotation is read as Euler angles in degrees through Quaternion.Euler.
            attachedEffect = MURoot.Scene.AddEffect(FullName, Position, Quaternion.Euler(Rotation));
            attachedEffect.Scale = new Vector3(Scale, Scale, Scale);
            // In edit mode the effect may finish loading while the sequence is paused, so its play
            // state is synced once the resource arrives.
            if (OwnerStory.Mode == EStoryMode.Edit)
            {
                attachedEffect.OnLoadResource += () =>
                {
                    if (Sequence.IsPlaying)
                    {
                        OnResume();
                    }
                    else
                    {
                        OnPause();
                    }
                };
            }

            // The load-resource handler above is subscribed before Load is called.
            attachedEffect.Load();
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // While the sequence plays, the effect runs by itself; the posing below applies only
            // when it is not playing.
            if (Sequence.IsPlaying)
            {
                return;
            }

            // GameObject stays null until the resource has loaded, so there is nothing to pose
            // yet.
            if (attachedEffect == null || attachedEffect.GameObject == null)
            {
                return;
            }

            var particleSystems = attachedEffect.GameObject.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particleSystems.Length; i++)
            {
                // Simulate with its default restart resets the system and advances it by
                // timeSinceTrigger seconds, and Pause holds that state; e.g. at 1.5 s the
                // particles show how they would look 1.5 s after the trigger.
                particleSystems[i].Simulate(timeSinceTrigger);
                particleSystems[i].Pause();
            }

            var animators = attachedEffect.GameObject.GetComponentsInChildren<Animator>();
            for (int i = 0; i < animators.Length; i++)
            {
                // Only layer 0 is read; an animator with no clip playing on it is skipped.
                var currentStates = animators[i].GetCurrentAnimatorClipInfo(0);
                if (currentStates.Length == 0)
                {
                    continue;
                }

                // Converts elapsed time to normalized clip time; e.g. 0.5 s into a 2 s clip gives
                // 0.25, and 3 s into that clip clamps to 1 so the last frame is held instead of
                // looping.
                float percent = Mathf.Clamp(timeSinceTrigger / currentStates[0].clip.length, 0.0f, 1.0f);
                // Speed 0 keeps the animator on the pose Play sets instead of advancing it.
                animators[i].speed = 0;
                animators[i].Play(currentStates[0].clip.name, 0, percent);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            DestroyEffect();
        }

        protected override void OnPause()
        {
            // Nothing can be paused before the effect exists and its resource has loaded.
            if (attachedEffect == null || attachedEffect.GameObject == null)
            {
                return;
            }

            foreach (var item in attachedEffect.GameObject.GetComponentsInChildren<ParticleSystem>())
            {
                item.Pause();
            }

            foreach (var item in attachedEffect.GameObject.GetComponentsInChildren<Animator>())
            {
                item.speed = 0;
            }
        }

        protected override void OnResume()
        {
            if (attachedEffect == null || attachedEffect.GameObject == null)
            {
                return;
            }

            foreach (var item in attachedEffect.GameObject.GetComponentsInChildren<ParticleSystem>())
            {
                item.Play();
            }

            foreach (var item in attachedEffect.GameObject.GetComponentsInChildren<Animator>())
            {
                // Resuming sets speed to 1, not to any speed the animator had before the pause.
                item.speed = 1;
            }
        }

        protected override void OnFinish()
        {
            DestroyEffect();
        }

        private void DestroyEffect()
        {
            if (attachedEffect != null)
            {
                // Nulling after deletion makes a later stop, finish or re-trigger skip the
                // deletion.
                MURoot.Scene.DelEntity(attachedEffect);
                attachedEffect = null;
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonPlaySceneEffectEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            JsonPlaySceneEffectEvent targetJE = target as JsonPlaySceneEffectEvent;
            // The name is written through GetNameWithExtension with ".prefab", the same form
            // FullName builds.
            targetJE.ResourceName = MUUtility.GetNameWithExtension(ResourceName, ".prefab");
            targetJE.Position = Position;
            targetJE.Rotation = Rotation;
            targetJE.Scale = Scale;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonPlaySceneEffectEvent sourceJE = source as JsonPlaySceneEffectEvent;
            ResourceName = sourceJE.ResourceName;
            Position = sourceJE.Position;
            Rotation = sourceJE.Rotation;
            Scale = sourceJE.Scale;
        }
    }
}
