/*
 * Exposes the engine audio manager to Lua through a thin wrapper. Create binds one engine manager,
 * and every property and method then forwards to it. The wrapper adds logic of its own only in the
 * two sound-adding methods: both override the fade flag for ambient sounds, and AddMainSound also
 * picks the main game object as the sound's host. Use Create rather than the public constructor,
 * because a wrapper built with new has no engine manager and its members would dereference null.
 */
using UnityEngine;
using System;

namespace PelvaVio
{
    public class LuaMUAudioMgr
    {
        /// <summary>
        /// Engine manager that receives every call; only Create sets it, and it is never
        /// reassigned.
        /// </summary>
        private MUEngine.MUAudioMgr innerAudioMgr;
        
        public LuaMUAudioMgr(){}
        public static LuaMUAudioMgr Create(MUEngine.MUAudioMgr audioMgr)
        {
            // A null engine manager yields a null wrapper, so Lua gets nil instead of a wrapper
            // that would fail on first use.
            if(audioMgr == null) return null;
            return new LuaMUAudioMgr{innerAudioMgr = audioMgr};
        }

        public bool SwitchEffect { get {return innerAudioMgr.SwitchEffect;} set {innerAudioMgr.SwitchEffect = value;} }
        public bool SwitchBgm { get {return innerAudioMgr.SwitchBgm;} set {innerAudioMgr.SwitchBgm = value;} }
        public float EffectVolume { get {return innerAudioMgr.EffectVolume;} set {innerAudioMgr.EffectVolume = value;} }
        public float BgmVolume { get {return innerAudioMgr.BgmVolume;} set {innerAudioMgr.BgmVolume = value;} }
        
        /// <summary>
        /// 增加音效(内部调用用PlaySound)
        /// </summary>
        /// <param name="name">声音名</param>
        /// <param name="obj">声音挂接物体</param>
        /// <param name="loop">是否循环</param>
        /// <param name="removeAtEnd">播放完是否删除</param>
        public AudioSource AddSound(string name, GameObject obj,bool loop = false, bool removeAtEnd = true,
                                    MUEngine.AudioType type = MUEngine.AudioType.EFFECT, bool notFade = false, bool spatialize = false,Action callback = null)
        {
            // Ambient sounds ignore the caller's notFade: a call with type AMBIENT and notFade
            // true reaches the engine with notFade false.
            if (type == MUEngine.AudioType.AMBIENT)
            {
                notFade = false;
            }

            return innerAudioMgr.AddSound(name, obj, loop, removeAtEnd, type, notFade,spatialize,callback);
        }

        public AudioSource AddMainSound(string name, bool loop = false, bool removeAtEnd = true,
                                        MUEngine.AudioType type = MUEngine.AudioType.EFFECT, bool notFade = false, bool spatialize = false,Action callback = null)
        {
            if (type == MUEngine.AudioType.AMBIENT)
            {
                notFade = false;
            }

            // Same as AddSound, including the ambient override, except that the sound is hosted on
            // Main.Instance's game object instead of one the caller chooses.
            return innerAudioMgr.AddSound(name, Main.Instance.gameObject, loop, removeAtEnd, type, notFade,spatialize,callback);
        }
        
        /// <summary>
        /// 播音效
        /// </summary>
        public void  PlayAudio()
        {
            innerAudioMgr.PlayAudio();
        }

        /// <summary>
        /// 取音频文件长度
        /// </summary>
        public float GetSoundLengthByName(string name)
        {
            return innerAudioMgr.GetSoundLengthByName(name);
        }
        
        /// <summary>
        /// 删除当前播放到的某个音效
        /// </summary>
        public void RemoveSound(AudioSource aus, bool needFade = true)
        {
            innerAudioMgr.RemoveSound(aus, needFade);
        }

        public void StopAudio(bool fade = true)
        {
            innerAudioMgr.StopAudio(fade);
        }

        /// <summary>
        /// Forwards the flag unchanged; a call with no argument passes true.
        /// </summary>
        public void SetAllSilenceSwitch(bool bSwtich = true)
        {
            innerAudioMgr.SetAllSilenceSwitch(bSwtich);
        }

        /// <summary>
        /// 根据摄像头位置设置声音位置
        /// </summary>
        public void SetListenerObj3dPos(Vector3 pos)
        {
            innerAudioMgr.SetListenerObj3dPos(pos);
        }

        public void ResumeAudio(AudioSource audioSource)
        {
            innerAudioMgr.ResumeAudio(audioSource);
        }
        
        
        /// <summary>
        /// 播放窗口恢复激活状态时候，继续播放此声音
        /// </summary>
        public void ResumeAudioAfterPause(AudioSource audioSource)
        {
            innerAudioMgr.ResumeAudioAfterPause(audioSource);
        }

        /// <summary>
        /// 暂停指定类型的声音
        /// </summary>
        public void PauseAudioByType(MUEngine.AudioType audioType)
        {
            innerAudioMgr.PauseAudioByType(audioType);
        }
        
        /// <summary>
        /// 恢复指定类型的声音
        /// </summary>
        public void ResumeAudioByType(MUEngine.AudioType audioType)
        {
            innerAudioMgr.ResumeAudioByType(audioType);
        }
        
        public void StopAudioByType(MUEngine.AudioType audioType)
        {
            innerAudioMgr.StopAudioByType(audioType);
        }
        
        public void PlayAudioByType(MUEngine.AudioType audioType)
        {
            innerAudioMgr.PlayAudioByType(audioType);
        }
    }
}
