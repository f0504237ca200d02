/*
 * UI group data with no fields of its own; JsonStoryComponent.ToGameObject creates a StoryUI
 * component from it.
 */
using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// UI组。<br/>
    /// </summary>
    public class JsonUI : JsonStoryComponent
    {
        protected override System.Type ComponentType
        {
            get
            {
                return typeof(StoryUI);
            }
        }
    }
}
