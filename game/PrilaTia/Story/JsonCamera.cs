/*
 * Camera data for a story: start position, rotation, field of view and clip planes, plus a flag
 * about the game camera's initial state. It creates a StoryCamera component.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 镜头的数据类。<br/>
    /// 从Json反序列化时，若没有标注为可选字段，则必须填写。否则读取将会失败。
    /// </summary>
    public class JsonCamera:JsonStoryComponent
    {
        /// <summary>
        /// 初始位置。
        /// </summary>
        public Vector3 StartPosition { get; set; }

        /// <summary>
        /// 初始朝向。
        /// </summary>
        public Vector3 StartRotation { get; set; }

        /// <summary>
        /// 初始视野。
        /// </summary>
        public float StartFieldOfView { get; set; }

        /// <summary>
        /// 最远裁切距离。
        /// </summary>
        public float StartFarClipPlane { get; set; }

        /// <summary>
        /// 最近裁切距离。
        /// </summary>
        public float StartNearClipPlane { get; set; }

        /// <summary>
        /// 是否使用游戏主摄像机的初始状态，如果配置则不使用
        /// </summary>
        public bool UseGameInitState { get; set;}

        public JsonCamera()
        {
            // Field of view starts at 50 and both clip planes at -1, and these values stay unless
            // something assigns the properties. Position, rotation and UseGameInitState keep their
            // type defaults.
            this.StartFieldOfView = 50;
            this.StartFarClipPlane = -1;
            this.StartNearClipPlane = -1;
        }

        protected override System.Type ComponentType
        {
            get
            {
                return typeof(StoryCamera);
            }
        }
    }
}
