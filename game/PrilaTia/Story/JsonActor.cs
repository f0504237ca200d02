/*
 * Holds one actor's JSON data: the main prefab name, its start transform, whether it starts
 * hidden, its shadow level and a list of parts to swap in. The data becomes a StoryActor
 * component. JsonStory.PreloadResource checks IsEnable before preloading an actor. It also skips
 * every timeline owned by a disabled actor, so the quality switch here controls both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 剧情角色的数据类。<br/>
    /// 从Json反序列化时，若没有标注为可选字段，则必须填写。否则读取将会失败。
    /// </summary>
    public class JsonActor:JsonStoryComponent
    {
        /// <summary>
        /// 资源名。
        /// </summary>
        public string ResourceName { get; set; }
        /// <summary>
        /// 只在高品质下使用。
        /// </summary>
        public bool OnlyUsedInHighQuality { get; set; }
        /// <summary>
        /// 初始位置。
        /// </summary>
        public Vector3 StartPosition { get; set; }
        /// <summary>
        /// 初始朝向。
        /// </summary>
        public Vector3 StartRotation { get; set; }
        /// <summary>
        /// 初始大小。
        /// </summary>
        public Vector3 StartScale { get; set; }
        /// <summary>
        /// 初始隐藏。
        /// </summary>
        public bool HideWhenStart { get; set; }
        /// <summary>
        /// 阴影级别。
        /// </summary>
        public EActorShadowLevel ShadowLevel { get; set; }
        /// <summary>
        /// 部件替换列表。
        /// </summary>
        public List<JsonActorElement> ActorElements { get; set; }

        #region 非序列化字段

        /// <summary>
        /// 是否启用。
        /// </summary>
        public override bool IsEnable
        {
            // On high-quality clients every actor is enabled. On other clients, an actor flagged
            // OnlyUsedInHighQuality reads as disabled and all other actors stay enabled.
            get
            {
                // 如果是高品质设置，则所有Actor都启用
                if (StoryModule.ClientProxy.IsHighQuality)
                {
                    return true;
                }
                // 不是高品质设备，检查是否标记为高品质使用。
                else
                {
                    return !OnlyUsedInHighQuality;
                }
            }
        }

        #endregion

        public JsonActor()
        {
            // Scale starts at one rather than Vector3's zero default; the other defaults are a
            // false quality flag, an empty part list and the Default shadow level.
            this.StartScale = Vector3.one;
            this.OnlyUsedInHighQuality = false;
            this.ActorElements = new List<JsonActorElement>();
            this.ShadowLevel = EActorShadowLevel.Default;
        }

        protected override System.Type ComponentType
        {
            get
            {
                return typeof(StoryActor);
            }
        }

        public override void PreloadResource()
        {
            // The actor's own prefab is preloaded first, then each part's prefab in list order,
            // both with the ".prefab" extension.
            StoryUtility.PreloadResource(this.ResourceName, ".prefab");

            for (int i = 0; i < this.ActorElements.Count; i++)
            {
                StoryUtility.PreloadResource(this.ActorElements[i].ResourceName, ".prefab");
            }
        }
    }
}
