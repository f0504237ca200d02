/*
 * A scene actor description whose runtime component type is StoryHero.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonHero : JsonSceneActor
    {
        public JsonHero()
        {
        }

        protected override Type ComponentType
        {
            get { return typeof(StoryHero); }
        }
    }
}
