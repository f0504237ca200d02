/*
 * Story component for playback control. It serializes through JsonPlayback and supplies a default
 * display name.
 */
using System;

namespace PrilaTia.Story
{
    public class StoryPlayback : StoryComponent
    {      
        #region IStoryJsonSerializable
        protected override Type JsonType
        {
            get
            {
                return typeof(JsonPlayback);
            }
        }        
        #endregion

        public override string DefaultName
        {
            get
            {
                return "播放控制";
            }
        }
    }
}
