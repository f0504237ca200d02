/*
 * Render effect data with no fields; it creates the same StoryEffect component as JsonEffect and
 * JsonSceneEffect.
 */
using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// 渲染特效的数据类。
    /// </summary>
    public class JsonRenderEffect : JsonStoryComponent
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
