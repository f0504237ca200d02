/*
 * A serialized event with no fields. Its only role is to map to FDisableDissolveAreaEvent when
 * restored.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonDisableDissolveAreaEvent : JsonEvent
    {
        public JsonDisableDissolveAreaEvent()
        {
        }

        public override Type GetFEventType()
        {
            return typeof(FDisableDissolveAreaEvent);
        }
    }
}
