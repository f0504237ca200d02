/*
 * Scene effect data with no fields; like JsonEffect and JsonRenderEffect, it maps to a StoryEffect
 * component.
 */
using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// 场景特效的数据类。
    /// </summary>
    public class JsonSceneEffect : JsonStoryComponent
    {
        protected override System.Type ComponentType
        {
            get
            {
                return typeof(StoryEffect);
            }
        }
    }
}
