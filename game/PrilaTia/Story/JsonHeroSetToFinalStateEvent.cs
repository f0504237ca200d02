/*
 * A serialized event with no fields. Its only role is to map to FHeroSetToFinalStateEvent when
 * restored.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonHeroSetToFinalStateEvent : JsonEvent
    {
        public JsonHeroSetToFinalStateEvent()
        {
        }

        public override Type GetFEventType()
        {
            return typeof(FHeroSetToFinalStateEvent);
        }
    }
}
