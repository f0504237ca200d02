using MUEngine;
using System;
using UnityEngine;
using Utils;
using LuaInterface;
using MUCore;
using MUEngine.Implement;
using PrilaTia;

namespace PelvaVio
{
    /// <summary>
    /// 对engine部分的扩展，主要解决lua相关的代理的设置
    /// </summary>
    public static class LuaEngineDelegate
    {
        /// <summary>
        /// 资源卸载的接口
        /// </summary>
        public static Func<GameObject, bool> PrefabUnInstantiateRule;
        /// <summary>
        /// 动作事件的派发
        /// </summary>
        public static Action<LuaEntity, string, string> OnActEvent;
        /// <summary>
        /// 资源更新事件
        /// </summary>
        public static Action<string[]> OnUpdateResource;
        /// <summary>
        /// 是否是测试使用，pc也会加载手机版的动作资源等
        /// </summary>
        public static bool TestMobile;
        /// <summary>
        /// 动态资源管理
        /// </summary>
        public static bool DynamicResource;
        /// <summary>
        /// 默认的场景人物移动速度
        /// </summary>
        public static float DefaultMoveSpeed = 8.0f;
        /// <summary>
        /// 音效的最大值，0～1
        /// </summary>
        public static float MaxSoundVolume = 0.8f;
        /// <summary>
        /// 背景音乐的最大值，0～1
        /// </summary>
        public static float MaxBGMVolume = 0.8f;
        /// <summary>
        /// 音量设置时渐变的时长
        /// </summary>
        public static float VolumeDuration = 1.0f;
    }
}
