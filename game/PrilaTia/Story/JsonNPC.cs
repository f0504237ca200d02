/*
 * A scene actor description that carries an NpcID and restores with the StoryNPC component.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonNPC : JsonSceneActor
    {
        public JsonNPC()
        {
        }

        public int NpcID { get; set; }

        protected override Type ComponentType
        {
            get { return typeof(StoryNPC); }
        }
    }
}
