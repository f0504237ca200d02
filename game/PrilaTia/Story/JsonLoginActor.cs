/*
 * A scene actor description whose runtime component type is StoryLoginActor.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonLoginActor : JsonSceneActor
    {
        public JsonLoginActor()
        {
        }

        protected override Type ComponentType
        {
            get { return typeof(StoryLoginActor); }
        }
    }
}
