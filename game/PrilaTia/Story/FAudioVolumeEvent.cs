/*
 * Keyframes the volume of the owning audio player. OnGetValueAt tweens between the neighbouring
 * keyframes using the left keyframe's easing, and OnUpdateUsingValue writes the result to the
 * player. The player's volume is saved before the event and restored after it. Keyframes are
 * copied to and from a JSON event.
 */
using EngineScript;
using EngineScript.Serialization;
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    // 音频音量事件
    [FEvent(typeof(StoryAudioPlayer), typeof(FKeyFrameTrack), "音量 (关键帧)", 2)]
    public class FAudioVolumeEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float>, IAudioPlayerEvent
    {
        // 播放器
        public StoryAudioPlayer AudioPlayerOwner { get { return Track.Timeline.StoryOwner as StoryAudioPlayer; } }

        // 初始状态
        private float initVolume = 1;
        //=============================================================
        // 内部方法
        // 保存初始状态
        protected override void OnSaveInitState()
        {
            // Restored by OnRestoreInitState. The field starts at 1 until a save happens.
            initVolume = AudioPlayerOwner.Volume;
        }
        // 恢复为初始状态
        protected override void OnRestoreInitState()
        {
            AudioPlayerOwner.Volume = initVolume;
        }
        // 使用当前状态记录关键帧
        public override void RecordKeyFrame()
        {
            // Records the player's current volume as a keyframe.
            this.RecordKeyFrame(AudioPlayerOwner.Volume);
        }

        // 更新值
        protected override void OnUpdateUsingValue(float value)
        {
            AudioPlayerOwner.Volume = value;
        }
        // 获取给定帧位置的值
        protected override float OnGetValueAt(float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame)
        {
            // Gives the position between the two keyframes. Frame 15 between frames 10 and 30
            // gives 5 / 20 = 0.25.
            float percent = (float)(frame - leftKeyFrame.Frame) / (rightKeyFrame.Frame - leftKeyFrame.Frame);
            // The easing type of the left keyframe governs the whole segment up to the next
            // keyframe.
            return FEasing.Tween(leftKeyFrame.Value, rightKeyFrame.Value, percent, leftKeyFrame.EasingType);
        }

        // 获取对应的Json事件类型
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonAudioVolumeEvent);
        }
        // 设置值到Json事件
        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            var _target = target as JsonAudioVolumeEvent;
            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                // Each keyframe is wrapped in its JSON form.
                _target.KeyFrames.Add(new JsonKeyFrameFloat(this.KeyFrames[i]));
            }
        }
        // 从Json事件得到值
        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            var _source = source as JsonAudioVolumeEvent;
            for (int i = 0; i < _source.KeyFrames.Count; i++)
            {
                // Keyframes are added back with their frame, value and easing type.
                this.OnAddKeyFrameAt(_source.KeyFrames[i].Frame, _source.KeyFrames[i].Value, _source.KeyFrames[i].EasingType);
            }
        }
    }
}
