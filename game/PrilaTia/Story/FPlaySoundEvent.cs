/*
 * Plays one sound for the event's span, with fade-in and fade-out, and keeps it in step with story
 * playback. In Game mode a debug clip from StoryAudioManager, if there is one, plays through a new
 * Unity AudioSource. Otherwise the engine audio manager creates the source. isDebugAsset records
 * which path was taken so that StopSound releases the source the matching way. Each update sets
 * the volume from the fade and the event, player and type volumes. Pause and resume follow the
 * sequence, and resume seeks to the current time. The clip length is fetched lazily and cached.
 */
using PrilaTia.Story;
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    // 音频事件
    [FEvent(typeof(StoryAudioPlayer), "播放音效", 0)]
    public class FPlaySoundEvent : FFadeInOutEvent, IAudioPlayerEvent, IPreloadEvent
    {
        // 音频文件名称
        [SerializeField]
        private string _fileName = string.Empty;
        // 音量
        [SerializeField]
        private float _volume = 1.0f;
        // 音频类型
        [SerializeField]
        private EAudioType _audioType;

        // 播放器
        public StoryAudioPlayer AudioPlayerOwner { get { return Track.Timeline.StoryOwner as StoryAudioPlayer; } }
        // 音频文件名称
        public string FileName
        {
            get { return _fileName; }
            set
            {
                // A new name resets the cached length so that it is fetched again.
                if (_fileName != value)
                {
                    _fileName = value;
                    _audioLength = 0;
                }
            }
        }
        // 音量
        public float Volume { get { return _volume; } set { _volume = value; } }
        // 音频类型
        public EAudioType AudioType { get { return _audioType; } set { _audioType = value; } }

        public override string Text
        {
            get
            {
                if (!string.IsNullOrEmpty(this.FileName))
                {
                    return this.FileName;
                }

                // Label shown when no file is set.
                return "无音频";
            }
        }

        // 音频剪辑（仅在Editor运行时可用）
        public AudioClip DebugAudioClip { get; set; }
        // 预览时的音频
        public AudioSource PreviewAudio { get; set; }
        //=============================================================
        // 音频长度
        public float AudioLength
        {
            get
            {
                if (string.IsNullOrEmpty(this.FileName))
                {
                    return 0;
                }

                // 如果必须是Debug资源，返回clip的长度
                if (this.DebugAudioClip != null)
                {
                    // A debug clip gives its length directly.
                    return this.DebugAudioClip.length;
                }

                // 0 means the length is unknown and -1 means a request is pending, so one request
                // is made per file name. Until the callback answers, the property returns 0.
                if (_audioLength == 0)
                {
                    _audioLength = -1;
                    StoryAudioManager.GetAudioLength(this.FileName, (float length) =>
                    {
                        _audioLength = length;
                    });
                }

                return _audioLength >= 0 ? _audioLength : 0;
            }
        }

        //=============================================================
        // 内部字段
        private AudioSource playingAudio;
        private bool isDebugAsset;

        //=============================================================
        // 内部属性
        private float _audioLength;

        // 预加载事件
        public bool HasPreloadTriggered { get; set; }
        float IPreloadEvent.PreloadTimespan { get { return 2.0f; } }
        void IPreloadEvent.StartPreload(Action loadedCallback)
        {
            (this as IPreloadEvent).HasPreloadTriggered = true;

            // With no file there is nothing to load, so completion is reported at once.
            if (string.IsNullOrEmpty(this.FileName))
            {
                loadedCallback.SafeInvoke();
                return;
            }

            // The asset is released as soon as it arrives; only the completion is passed on to the
            // caller.
            MUEngine.MURoot.ResMgr.GetAsset(this.FileName, (name, obj) =>
                {
                    MUEngine.MURoot.ResMgr.ReleaseAsset(name, obj);
                    loadedCallback.SafeInvoke();
                });
        }


        // 触发时
        protected override void OnTrigger(float timeSinceTrigger)
        {
            if (string.IsNullOrEmpty(this.FileName))
            {
                return;
            }

            // Stops any sound from an earlier trigger so that two copies do not play.
            StopSound();

            AudioClip clip = null;
            // 播放模式下才开启debug资源加载
            if (this.OwnerStory.Mode == EStoryMode.Game)
            {
                clip = StoryAudioManager.GetDebugAudioClip(this.FileName);
            }

            // 如果不是debug模式，创建Audio
            if (clip == null)
            {
                this.isDebugAsset = false;

                // Effect and BGM differ only in the second AddMainSound flag.
                if (this.AudioType == EAudioType.Effect)
                {
                    playingAudio = MUEngine.MURoot.MUAudioMgr.AddMainSound(this.FileName, false, false, MUEngine.AudioType.SFX_2D, false, false);
                }
                else
                {
                    playingAudio = MUEngine.MURoot.MUAudioMgr.AddMainSound(this.FileName, true, false, MUEngine.AudioType.SFX_2D, false, false);
                }
            }
            // 如果是debug模式，创建Unity的AudioSource直接播放
            else
            {
                this.isDebugAsset = true;
                // This object is destroyed again in StopSound.
                GameObject audioObj = new GameObject("StoryAudio");
                playingAudio = audioObj.AddComponent<AudioSource>();
                playingAudio.clip = clip;
                playingAudio.Play();
            }

            // 如果故事未播放，则暂停音频
            if (this.OwnerStory.Mode == EStoryMode.Game && Sequence.IsPlaying == false)
            {
                // If the sequence is not playing, the new sound waits paused until OnResume.
                this.playingAudio.Pause();
            }
        }
        // 持续更新时
        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            if (this.playingAudio == null)
            {
                return;
            }

            float fadePercent = this.GetFadePercent(timeSinceTrigger);
            // Multiplies all factors. For example, fade 0.5, Volume 0.8, player volume 1 and type
            // volume 0.5 give 0.2.
            this.playingAudio.volume = fadePercent * Volume * AudioPlayerOwner.Volume * StoryAudioManager.GetVolumn(this.AudioType);
        }
        // 当完成时
        protected override void OnFinish()
        {
            StopSound();
        }
        // 当停止时
        protected override void OnStop()
        {
            (this as IPreloadEvent).HasPreloadTriggered = false;

            // Stopping also clears the preload flag so that the sound can be preloaded again.
            StopSound();
        }
        // 当暂停时
        protected override void OnPause()
        {
            // Pausing and resuming act only in Game mode.
            if (playingAudio != null && this.OwnerStory.Mode == EStoryMode.Game)
                playingAudio.Pause();
        }
        // 当恢复时
        protected override void OnResume()
        {
            if (playingAudio != null && this.OwnerStory.Mode == EStoryMode.Game)
            {
                playingAudio.UnPause();

                // 恢复时，把音频位置修改到当前位置
                float newTime = Sequence.CurrentTime - this.StartTime;
                // Seeks to the elapsed time since the event start. A sequence time of 12 with
                // StartTime 10 gives 2 s. A position past the clip's end is not applied.
                if (newTime < playingAudio.clip.length)
                {
                    playingAudio.time = newTime;
                }
            }
        }
        // 停止音频
        private void StopSound()
        {
            if (playingAudio == null)
            {
                return;
            }

            playingAudio.Stop();
            if (this.isDebugAsset)
            {
                // A debug source owns its own GameObject, while an engine sound is handed back to
                // the audio manager.
                MonoBehaviour.DestroyImmediate(playingAudio.gameObject);
            }
            else
            {
                MUEngine.MURoot.MUAudioMgr.RemoveSound(playingAudio, true);
            }
            // Clearing the field makes later calls return early.
            playingAudio = null;
        }

        //=============================================================
        // 获取对应的Json事件类型
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonPlaySoundEvent);
        }
        // 设置值到Json事件
        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            (target as JsonPlaySoundEvent).FileName = this.FileName;
            (target as JsonPlaySoundEvent).Volume = this.Volume;
            (target as JsonPlaySoundEvent).AudioType = this.AudioType;
            (target as JsonPlaySoundEvent).FadeInTime = this.FadeInTime;
            (target as JsonPlaySoundEvent).FadeOutTime = this.FadeOutTime;
        }
        // 从Json事件得到值
        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var _source = source as JsonPlaySoundEvent;

            // Goes through the setter, so a changed name also resets the cached length.
            this.FileName = _source.FileName;
            this.Volume = _source.Volume;
            this.AudioType = _source.AudioType;
            this.FadeInTime = _source.FadeInTime;
            this.FadeOutTime = _source.FadeOutTime;
        }
    }
}
