/*
 * A JSON actor description whose runtime component type is StoryActorWithLua. It adds a head name
 * that starts as an empty string.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonActorWithLua : JsonActor
    {
        public JsonActorWithLua()
        {
            HeadName = string.Empty;
        }

        /// <summary>
        ///     是否需要显示头顶文字，若为空则使用模型的默认名字，若为None则表示空字符串
        /// </summary>
        public string HeadName { get; set; }

        protected override Type ComponentType
        {
            get { return typeof(StoryActorWithLua); }
        }
    }
}
