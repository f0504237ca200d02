/*
 * A timeline's ID, owner and tracks. JsonStory.PreloadResource matches OwnerID against
 * JsonStoryComponent.ID and skips the events of a timeline whose owner is missing or disabled.
 */
using System.Collections.Generic;

namespace PrilaTia.Story
{
    public class JsonTimeline : JsonObject
    {
        /// <summary>
        /// ID。相当于Timeline识别符。
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 所属ID。对于Actor来说，他的StoryActorID就是ActorID。
        /// </summary>
        public int OwnerID { get; set; }

        /// <summary>
        /// 包含的Track列表。
        /// </summary>
        public List<JsonTrack> Tracks { get; set; }

        public JsonTimeline()
        {
            this.Tracks = new List<JsonTrack>();
        }
    }
}
