/*
 * Spawns a particle effect prefab in front of the active camera and keeps it at a fixed
 * camera-relative offset and at the camera's rotation on every update. The effect is deleted on
 * stop, on finish, on a new trigger, or when the resource name changes. Preloading requests the
 * prefab from MURoot.ResMgr, releases it in the load callback and then reports completion.
 * ResourceName and Offset are serialized through JsonPlayCameraEffectEvent.
 */
using System;
using UnityEngine;
using System.IO;
using MUEngine;
using MUEngine.Implement;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryEffect), "摄像机粒子特效", 1)]
    public class FPlayCameraEffectEvent : FPreloadEvent
    {
        [SerializeField]
        private string _resourceName;
        [SerializeField]
        private Vector3 _offset;

        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.CameraParticle; }
        }

        public string ResourceName
        {
            get { return _resourceName; }
            set
            {
                // Assigning a different name deletes any live effect first, so a running instance
                // never belongs to an older prefab; assigning the same name keeps it.
                if (_resourceName != value)
                {
                    DestroyEffect();
                    _resourceName = value;
                }
            }
        }

        public Vector3 Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public string FullName
        {
            get
            {
                // An empty name gives an empty FullName rather than a name built from the
                // extension alone.
                if (string.IsNullOrEmpty(_resourceName))
                {
                    return string.Empty;
                }
                return MUUtility.GetNameWithExtension(ResourceName, ".prefab");
            }
        }

        public override string Text
        {
            get { return Path.GetFileNameWithoutExtension(ResourceName); }
        }

        private Entity attachedEffect;

        protected override void OnStartPreload(Action loadedCallback)
        {
            // With no resource there is nothing to load, so the callback runs at once and the
            // preload still completes.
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
                    // The loaded object is not kept: it is released as soon as it arrives, and
                    // only after that is loadedCallback invoked.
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
            // Deleting any earlier instance first keeps at most one effect alive for this event.
            DestroyEffect();

            Vector3 position = GetEffectPosition();
            attachedEffect = MURoot.Scene.AddEffect(FullName, position, MURoot.MUCamera.Camera.transform.rotation);
            attachedEffect.Load();
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // Runs on each update so the effect tracks both camera movement and camera rotation.
            UpdateEffectPosition();
        }

        public void UpdateEffectPosition()
        {
            if (attachedEffect != null)
            {
                attachedEffect.Position = GetEffectPosition();
                attachedEffect.Rotation = MURoot.MUCamera.Camera.transform.rotation;
            }
        }

        /// <summary>
        /// Offset is in the camera's local axes; e.g. Offset (0, 0, 2) puts the effect 2 units
        /// straight ahead of the camera whichever way it faces, and (1, 0, 0) puts it 1 unit to its
        /// right.
        /// </summary>
        private Vector3 GetEffectPosition()
        {
            Transform cameraTransform = MURoot.MUCamera.Camera.transform;
            return cameraTransform.position + cameraTransform.right * Offset.x
                + cameraTransform.up * Offset.y + cameraTransform.forward * Offset.z;
        }

        protected override void OnStop()
        {
            base.OnStop();
            DestroyEffect();
        }

        protected override void OnFinish()
        {
            DestroyEffect();
        }

        private void DestroyEffect()
        {
            // Nulling the field after deletion makes repeated stop and finish calls harmless
            // no-ops.
            if (attachedEffect != null)
            {
                MURoot.Scene.DelEntity(attachedEffect);
                attachedEffect = null;
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonPlayCameraEffectEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            JsonPlayCameraEffectEvent targetJE = target as JsonPlayCameraEffectEvent;
            // The name is written through GetNameWithExtension with ".prefab", the same form
            // FullName builds for a non-empty name.
            targetJE.ResourceName = MUUtility.GetNameWithExtension(ResourceName, ".prefab");
            targetJE.Offset = Offset;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonPlayCameraEffectEvent sourceJE = source as JsonPlayCameraEffectEvent;
            // Goes through the property setter, so loading a different name deletes any live
            // effect.
            ResourceName = sourceJE.ResourceName;
            Offset = sourceJE.Offset;
        }
    }
}
