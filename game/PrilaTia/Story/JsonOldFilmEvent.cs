/*
 * A serialized event with no fields. Its only role is to map to FOldFilmEvent.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonOldFilmEvent : JsonEvent
    {
        public JsonOldFilmEvent()
        {
        }

        public override Type GetFEventType()
        {
            return typeof(FOldFilmEvent);
        }
    }
}
