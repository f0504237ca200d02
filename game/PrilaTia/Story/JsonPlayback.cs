/*
 * Playback data with no fields of its own; JsonStoryComponent.ToGameObject turns it into a
 * StoryPlayback component.
 */
using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// 回放器的数据类。
    /// </summary>
    public class JsonPlayback : JsonStoryComponent
    {
        protected override System.Type ComponentType
        {
            get
            {
                return typeof(StoryPlayback);
            }
        }
    }
}
