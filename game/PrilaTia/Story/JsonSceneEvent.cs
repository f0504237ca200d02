/*
 * Scene story events: hiding tagged scene objects, playing an effect resource with a camera offset
 * or at a world position, rotation and scale, and a keyframed screen shake. The two effect events
 * override PreloadResource and pass their resource name to StoryUtility with ".prefab" as a second
 * argument. The other events only store data and name their runtime type.
 */
using MUEngine;
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    class JsonHideSceneObjectEvent : JsonEvent
    {
        public string SceneObjectTag { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FHideSceneObjectEvent);
        }
    }

    /// <summary>
    /// Only ResourceName is preloaded; Offset is plain data for the runtime event.
    /// </summary>
    class JsonPlayCameraEffectEvent : JsonEvent
    {
        public string ResourceName { get; set; }

        public Vector3 Offset { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FPlayCameraEffectEvent);
        }

        public override void PreloadResource()
        {
            StoryUtility.PreloadResource(ResourceName, ".prefab");
        }
    }

    class JsonPlaySceneEffectEvent : JsonEvent
    {
        public string ResourceName { get; set; }

        public Vector3 Position { get; set; }

        public Vector3 Rotation { get; set; }

        public float Scale { get; set; }

        /// <summary>
        /// Scale is one uniform float that starts at 1, so an omitted Scale reads as 1 rather than
        /// 0.
        /// </summary>
        public JsonPlaySceneEffectEvent()
        {
            Scale = 1f;
        }

        public override Type GetFEventType()
        {
            return typeof(FPlaySceneEffectEvent);
        }

        public override void PreloadResource()
        {
            StoryUtility.PreloadResource(ResourceName, ".prefab");
        }
    }

    /// <summary>
    /// Keyframes are JsonKeyFrameV4 values stored per component. MotionBlurStrength and
    /// ShakeFrequence are single values for the whole event.
    /// </summary>
    class JsonShakeScreenEvent : JsonKeyFrameEvent
    {
        /// <summary>
        /// Generic List is fully qualified here because this file does not import
        /// System.Collections.Generic.
        /// </summary>
        public System.Collections.Generic.List<JsonKeyFrameV4> KeyFrames { get; set; }

        public float MotionBlurStrength { get; set; }

        public float ShakeFrequence { get; set; }

        public JsonShakeScreenEvent()
        {
            // Set to 0 explicitly, the same as the float default. MotionBlurStrength is left at 0
            // as well.
            ShakeFrequence = 0f;
            KeyFrames = new System.Collections.Generic.List<JsonKeyFrameV4>();
        }

        public override Type GetFEventType()
        {
            return typeof(FShakeScreenEvent);
        }
    }
}
