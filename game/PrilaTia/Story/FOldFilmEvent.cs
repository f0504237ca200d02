/*
 * Starts the old-film shader through ShaderMod when the event triggers, but only if a
 * LightFaceEffect is in the scene. The shader is stopped again on finish or stop.
 */
using System;
using PelvaVio;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Shows the scene as an old film (the game's old-film screen effect) while the event runs.
    /// </summary>
    [FEvent(typeof(StoryEffect), "画面效果/老电影", 15)]
    public class FOldFilmEvent : FEvent
    {
        /// <summary>
        /// Set only after a start, so a second trigger does not start the shader again, and
        /// stopping without a start does nothing.
        /// </summary>
        private bool isPlaying;

        protected override void OnTrigger(float timeSinceTrigger)
        {
            if (isPlaying || UnityEngine.Object.FindObjectOfType<LightFaceEffect>() == null)
            {
                return;
            }
            ShaderMod.Instance.StartOldFilmShader();
            isPlaying = true;
        }

        protected override void OnFinish()
        {
            StopEffect();
        }

        protected override void OnStop()
        {
            StopEffect();
        }

        private void StopEffect()
        {
            if (isPlaying)
            {
                ShaderMod.Instance.StopOldFilmShader();
                isPlaying = false;
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonOldFilmEvent);
        }
    }
}
