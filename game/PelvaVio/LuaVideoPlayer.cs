/*
 * Plays videoClip with its first audio track routed to an AudioSource, and ends on a click or when
 * the clip reaches its end. PrepareVideo must run first: its coroutine adds VideoPlayer and
 * AudioSource components to this object, prepares the clip, then pauses both at volume 0.
 * PlayVideo stores the texture, volume and end callback, hooks ForceQuit to the texture's clicks,
 * stops anything playing and starts playback. ForceQuit stops and destroys both components,
 * unloads the clip and invokes the callback, so another playback needs PrepareVideo again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Video;
using System.Collections;
using System;
using CALTATRA;

namespace PelvaVio
{
    public class LuaVideoPlayer : MonoBehaviour
    {
        private AudioSource audioSource;

        private GameTexture gameTexture;

        public UnityEngine.Video.VideoClip videoClip = null;

        private UnityEngine.Video.VideoPlayer videoPlayer;

        private UnityEngine.Video.VideoSource videoSource;

        private System.Action endCallback;

        private float volume;

        public void PrepareVideo()
        {
            StartCoroutine(CoPrepareVideo());
        }

        public void PlayVideo(GameTexture tex, float audioVolume, System.Action callback)
        {
            gameTexture = tex;
            volume = audioVolume;

            endCallback = callback;

            // Without a clip or texture, ForceQuit runs at once, so the end callback still fires.
            if (null == this.videoClip || null == tex)
            {
                this.ForceQuit(this.gameObject);
                return;
            }
            else
            {
                tex.RemoveClickCallBack(ForceQuit);
                tex.AddClickCallBack(ForceQuit);
            }
            //这里的gametext就是loading的界面
            if (null == gameTexture)
                return;

            if (null != this.videoPlayer
                    && this.videoPlayer.isPlaying)
            {
                this.videoPlayer.Stop();
            }

            if (null != this.audioSource
                    && this.audioSource.isPlaying)
            {
                this.audioSource.Stop();
            }
            PlayVideoNow();
        }

        IEnumerator CoPrepareVideo()
        {
            Debug.Log("------------------------- Co PrepareVideo ------------------------");
            this.videoPlayer = this.gameObject.AddComponent<UnityEngine.Video.VideoPlayer>();
            this.audioSource = this.gameObject.AddComponent<AudioSource>();

            this.videoPlayer.playOnAwake = true;
            this.audioSource.playOnAwake = true;
            // Looping is on, but loopPointReached is raised at the clip's end and EndReached
            // quits, so playback stops after one pass.
            this.videoPlayer.isLooping = true;
            // Removing before adding keeps a single subscription.
            this.videoPlayer.loopPointReached -= EndReached;
            this.videoPlayer.loopPointReached += EndReached;

            this.videoPlayer.source = UnityEngine.Video.VideoSource.VideoClip;
            this.videoPlayer.audioOutputMode = VideoAudioOutputMode.AudioSource;
            this.videoPlayer.EnableAudioTrack(0, true);
            this.videoPlayer.SetTargetAudioSource(0, this.audioSource);
            this.videoPlayer.clip = this.videoClip;
            this.videoPlayer.Prepare();

            // Polls once per frame until preparation completes.
            while (!this.videoPlayer.isPrepared)
            {
                Debug.Log("Preparing Video");
                yield return null;
            }
            //声音在点击时候播放 ， 这很假
            this.audioSource.volume = 0.0f;
            videoPlayer.Pause();
            audioSource.Pause();
            Debug.Log("Done Preparing Video");

        }

        private void PlayVideoNow()
        {
            // Needs the components created by CoPrepareVideo; volume stays 0 from preparation
            // until this line.
            this.audioSource.volume = this.volume;
            this.videoPlayer.Play();
            this.audioSource.Play();
            Debug.Log("Playing Video");
        }
        void EndReached(UnityEngine.Video.VideoPlayer vp)
        {
            this.ForceQuit(this.gameObject);
        }

        void ForceQuit(GameObject go)
        {
            Debug.Log("Done Playing Video");
            // Cleanup is skipped when no clip is assigned, but the end callback is still invoked.
            if (null != this.videoClip)
            {
                if (null != this.videoPlayer)
                {
                    this.videoPlayer.Stop();
                    UnityEngine.Object.Destroy(this.videoPlayer);
                }
                if (null != this.audioSource)
                {
                    this.audioSource.Stop();
                    UnityEngine.Object.Destroy(this.audioSource);
                }
                Resources.UnloadAsset(this.videoClip);
            }
            if (null != this.endCallback)
            {
                MUUtility.SafeInvoke(this.endCallback);
            }
        }
    }
}
