/*
 * A scene actor description whose runtime component type is StoryMainActor.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonMainActor : JsonSceneActor
    {
        public JsonMainActor()
        {
        }

        protected override Type ComponentType
        {
            get { return typeof(StoryMainActor); }
        }
    }
}
