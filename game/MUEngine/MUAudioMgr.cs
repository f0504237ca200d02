/*
 * Keeps a list of sounds, each an AudioSource added to a given or newly made object, whose clip is
 * fetched through the resource manager and played when it arrives. A sound's volume comes from its
 * type (BGM or any other), the matching switch and volume, a global silence flag and a per-sound
 * fade factor, and is applied again whenever one of these changes. Update runs each frame from the
 * engine and moves the fades. It removes sounds whose source is gone, whose fade-out reached zero,
 * or which finished on their own, and runs the callback only in that last case. It also moves an
 * already found listener to the camera while following is on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace MUEngine
{
    /// <summary>
    /// Plays the game's sounds: each is an AudioSource on its object whose clip comes from the
    /// resource manager. Music (BGM) follows SwitchBgm and BgmVolume, the rest SwitchEffect and
    /// EffectVolume. Sounds fade in and out over a second unless told not to; a sound that ends is
    /// removed when asked, and its callback runs.
    /// </summary>
    public class MUAudioMgr
    {
        /// <summary>
        /// Seconds for a full fade in or out; fade speeds are 1/FadeTime per second, so with 1 the
        /// factor goes from 0 to 1 in one second of unscaled time.
        /// </summary>
        const float FadeTime = 1f;

        /// <summary>
        /// Bookkeeping for one AddSound call. started turns true once the clip is set, and paused
        /// blocks both the load callback's Play and the end check in Update. fade is the 0 to 1
        /// factor on the volume and fadeSpeed its signed change per second. removing marks a
        /// fade-out that ends in removal, and ownObject marks a GameObject made here, which is
        /// destroyed with the sound.
        /// </summary>
        class Sound
        {
            public AudioSource source;
            public string name;
            public AudioType type;
            public bool removeAtEnd;
            public bool started;
            public bool paused;
            public Action callback;
            public float fade = 1f;
            public float fadeSpeed;
            public bool removing;
            public bool ownObject;
        }

        readonly List<Sound> sounds = new List<Sound>();
        /// <summary>
        /// Clip lengths by sound name, filled whenever a clip loads and kept after the sound is
        /// gone.
        /// </summary>
        readonly Dictionary<string, float> lengths = new Dictionary<string, float>();
        bool switchEffect = true, switchBgm = true, silence;
        float effectVolume = 1f, bgmVolume = 1f;
        bool listenerFollowCamera = true;
        GameObject listener;

        public bool SwitchEffect { get { return switchEffect; } set { switchEffect = value; ApplyVolumes(); } }
        public bool SwitchBgm { get { return switchBgm; } set { switchBgm = value; ApplyVolumes(); } }
        public float EffectVolume { get { return effectVolume; } set { effectVolume = Mathf.Clamp01(value); ApplyVolumes(); } }
        public float BgmVolume { get { return bgmVolume; } set { bgmVolume = Mathf.Clamp01(value); ApplyVolumes(); } }

        /// <summary>
        /// Plays the sound on obj (positioned when spatialize, else flat); the returned source
        /// starts once its clip is loaded.
        /// </summary>
        public AudioSource AddSound(string name, GameObject obj, bool loop = false, bool removeAtEnd = true, AudioType type = AudioType.EFFECT, bool notFade = false, bool spatialize = false, Action callback = null)
        {
            var s = new Sound { name = name, type = type, removeAtEnd = removeAtEnd, callback = callback };
            if (obj == null)
            {
                obj = new GameObject("Sound_" + name);
                s.ownObject = true;
            }
            s.source = obj.AddComponent<AudioSource>();
            s.source.playOnAwake = false;
            s.source.loop = loop;
            // Full 3D only when spatialize is asked and the type is none of the three flat types;
            // a UI sound with spatialize true still plays at blend 0.
            s.source.spatialBlend = spatialize && type != AudioType.SFX_2D && type != AudioType.UI && type != AudioType.Audio_2D_Effect ? 1f : 0f;
            // Fading sounds start silent and rise in Update; with notFade the factor stays at 1
            // from the start.
            if (!notFade)
            {
                s.fade = 0f;
                s.fadeSpeed = 1f / FadeTime;
            }
            sounds.Add(s);
            MURoot.ResMgr.GetAsset(name, (n, asset) =>
            {
                AudioClip clip = asset as AudioClip;
                if (clip != null)
                    lengths[name] = clip.length;
                // The clip length is still recorded, but a sound whose source was destroyed, or
                // that is fading out, before the load finished is not started.
                if (s.source == null || s.removing)
                    return;
                s.source.clip = clip;
                s.started = true;
                ApplyVolume(s);
                // A sound paused while loading gets its clip but waits for a resume or play call
                // to start.
                if (!s.paused)
                    s.source.Play();
            }, LoadPriority.High, ECacheType.Normal);
            return s.source;
        }

        /// <summary>Plays the sound on the listener's object (the game's main object).</summary>
        public AudioSource AddMainSound(string name, bool loop = false, bool removeAtEnd = true, AudioType type = AudioType.EFFECT, bool notFade = false, bool spatialize = false, Action callback = null)
        {
            // Without the engine's behaviour object, AddSound makes a new object for the sound.
            return AddSound(name, MURoot.Behaviour != null ? MURoot.Behaviour.gameObject : null, loop, removeAtEnd, type, notFade, spatialize, callback);
        }

        Sound Find(AudioSource aus)
        {
            return sounds.Find(s => s.source == aus);
        }

        public void RemoveSound(AudioSource aus, bool needFade = true)
        {
            Sound s = Find(aus);
            if (s == null)
                return;
            // Only a started, playing sound fades out: removing plus a negative speed lets Update
            // lower the factor to 0 over FadeTime and remove it then; otherwise it goes at once.
            // In both cases the callback does not run.
            if (needFade && s.started && s.source.isPlaying)
            {
                s.removing = true;
                s.fadeSpeed = -1f / FadeTime;
            }
            else
                Remove(s, false);
        }

        /// <summary>
        /// Drops and stops the sound; an object made by AddSound is destroyed whole, while a given
        /// object loses only the AudioSource. ended is true only for a natural end found by Update,
        /// the one case that runs the callback.
        /// </summary>
        void Remove(Sound s, bool ended)
        {
            sounds.Remove(s);
            if (s.source != null)
            {
                s.source.Stop();
                if (s.ownObject)
                    Object.Destroy(s.source.gameObject);
                else
                    Object.Destroy(s.source);
            }
            if (ended && s.callback != null)
                s.callback();
        }

        public float GetSoundLengthByName(string name)
        {
            float len;
            // 0 for a null name or a sound whose clip never loaded.
            return name != null && lengths.TryGetValue(name, out len) ? len : 0f;
        }

        /// <summary>Plays every sound again (after StopAudio).</summary>
        public void PlayAudio()
        {
            // Restarts started sounds that are not playing, such as ones StopAudio stopped but
            // kept, and clears their paused flag.
            foreach (Sound s in sounds)
                if (s.started && !s.source.isPlaying)
                {
                    s.paused = false;
                    s.source.Play();
                }
        }

        public void StopAudio(bool fade = true)
        {
            // Iterates a copy since Remove changes the list. Sounds removed at end are faded out
            // or removed; the others are only stopped and stay listed, so PlayAudio can start them
            // again.
            foreach (Sound s in sounds.ToArray())
                if (s.removeAtEnd)
                    RemoveSound(s.source, fade);
                else if (s.source != null)
                    s.source.Stop();
        }

        public void SetAllSilenceSwitch(bool bSwtich = true)
        {
            // Silence forces every volume to 0 without touching switches or volumes, so turning it
            // off restores them.
            silence = bSwtich;
            ApplyVolumes();
        }

        public void SetListenerObj3dPos(Vector3 pos)
        {
            // A fixed position turns following off, otherwise the next Update would move the
            // listener back to the camera.
            listenerFollowCamera = false;
            Listener().transform.position = pos;
        }

        public void SwitchListenerFollowCamera(bool follow)
        {
            listenerFollowCamera = follow;
        }

        GameObject Listener()
        {
            if (listener == null)
            {
                // Uses an AudioListener already in the scene, else makes one, and keeps it until
                // it is destroyed.
                AudioListener l = Object.FindObjectOfType<AudioListener>();
                listener = l != null ? l.gameObject : new GameObject("AudioListener", typeof(AudioListener));
            }
            return listener;
        }

        public void ResumeAudio(AudioSource audioSource)
        {
            Sound s = Find(audioSource);
            if (s != null)
                s.paused = false;
            // Play is called on any source not playing, also one this manager does not list.
            if (audioSource != null && !audioSource.isPlaying)
                audioSource.Play();
        }

        public void ResumeAudioAfterPause(AudioSource audioSource)
        {
            Sound s = Find(audioSource);
            if (s != null)
                s.paused = false;
            if (audioSource != null)
                audioSource.UnPause();
        }

        public void PauseAudioByType(AudioType audioType)
        {
            foreach (Sound s in sounds)
                if (s.type == audioType)
                {
                    // The flag keeps Update from taking the paused, non-playing source as ended
                    // and removing it.
                    s.paused = true;
                    s.source.Pause();
                }
        }

        public void ResumeAudioByType(AudioType audioType)
        {
            foreach (Sound s in sounds)
                if (s.type == audioType)
                    ResumeAudioAfterPause(s.source);
        }

        public void StopAudioByType(AudioType audioType)
        {
            foreach (Sound s in sounds.ToArray())
                if (s.type == audioType)
                {
                    // Stops without a fade and without the callback.
                    if (s.removeAtEnd)
                        Remove(s, false);
                    else
                        s.source.Stop();
                }
        }

        public void PlayAudioByType(AudioType audioType)
        {
            foreach (Sound s in sounds)
                if (s.type == audioType && s.started && !s.source.isPlaying)
                {
                    s.paused = false;
                    s.source.Play();
                }
        }

        void ApplyVolumes()
        {
            foreach (Sound s in sounds)
                ApplyVolume(s);
        }

        void ApplyVolume(Sound s)
        {
            if (s.source == null)
                return;
            bool bgm = s.type == AudioType.BGM;
            // BGM follows switchBgm and bgmVolume, every other type the effect ones; effectVolume
            // 0.8 with fade 0.5 gives 0.4, and silence or the switch off gives 0 whatever the
            // fade.
            bool on = !silence && (bgm ? switchBgm : switchEffect);
            s.source.volume = on ? (bgm ? bgmVolume : effectVolume) * s.fade : 0f;
        }

        /// <summary>Fades, ends and removes sounds (called by the engine each frame).</summary>
        internal void Update()
        {
            // The listener follows only after Listener() has found or made it.
            if (listenerFollowCamera && MURoot.MUCamera != null && MURoot.MUCamera.Camera != null && listener != null)
                listener.transform.position = MURoot.MUCamera.Position;
            foreach (Sound s in sounds.ToArray())
            {
                // A source destroyed elsewhere drops its entry without Stop or callback.
                if (s.source == null)
                {
                    sounds.Remove(s);
                    continue;
                }
                if (s.fadeSpeed != 0f)
                {
                    s.fade = Mathf.Clamp01(s.fade + s.fadeSpeed * Time.unscaledDeltaTime);
                    // Reaching either end stops the fade, so the volume is no longer reapplied
                    // each frame.
                    if (s.fade >= 1f || s.fade <= 0f)
                        s.fadeSpeed = 0f;
                    ApplyVolume(s);
                }
                // A finished fade-out removes without the callback; a started, unpaused,
                // non-looping sound that stopped playing counts as ended. Looping sounds and those
                // kept at end are never removed here.
                if (s.removing && s.fade <= 0f)
                    Remove(s, false);
                else if (s.started && !s.paused && !s.source.loop && !s.source.isPlaying && s.removeAtEnd)
                    Remove(s, true);
            }
        }
    }
}
