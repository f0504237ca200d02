/*
 * Audio story events: a keyframed float volume curve, and a sound play described by file, volume,
 * audio type and fade times. Each class names its runtime event through GetFEventType.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
    class JsonAudioVolumeEvent : JsonKeyFrameEvent
    {
        public List<JsonKeyFrameFloat> KeyFrames { get; set; }

        public JsonAudioVolumeEvent()
        {
            KeyFrames = new List<JsonKeyFrameFloat>();
        }

        public override Type GetFEventType()
        {
            return typeof(FAudioVolumeEvent);
        }
    }

    /// <summary>
    /// Only FileName takes part in preloading. Volume, AudioType and the fade times travel only as
    /// data here.
    /// </summary>
    class JsonPlaySoundEvent : JsonEvent
    {
        public string FileName { get; set; }

        /// <summary>
        /// Volume has no constructor default, so an event built without it holds 0.
        /// </summary>
        public float Volume { get; set; }

        public EAudioType AudioType { get; set; }

        public float FadeInTime { get; set; }

        public float FadeOutTime { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FPlaySoundEvent);
        }

        public override void PreloadResource()
        {
            StoryUtility.PreloadResource(FileName);
        }
    }
}
