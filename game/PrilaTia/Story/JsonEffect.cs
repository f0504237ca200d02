/*
 * Effect data with no fields of its own; it maps to a StoryEffect component, as JsonRenderEffect
 * and JsonSceneEffect do.
 */
using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// 剧情特效的数据类。<br/>
    /// 从Json反序列化时，若没有标注为可选字段，则必须填写。否则读取将会失败。
    /// </summary>
    public class JsonEffect : JsonStoryComponent
    {
        protected override System.Type ComponentType
        {
            get { return typeof(StoryEffect); }
        }
    }
}
