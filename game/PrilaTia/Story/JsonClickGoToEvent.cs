/*
 * A serialized click-to-jump event with no fields. It only maps to FClickGoToEvent.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonClickGoToEvent : JsonEvent
    {
        public JsonClickGoToEvent()
        {
        }

        public override Type GetFEventType()
        {
            return typeof(FClickGoToEvent);
        }
    }
}
