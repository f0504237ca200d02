/*
 * Visibility event for UI text that carries only the base start frame, end frame and skip flag; it
 * creates an FUITextVisibleEvent.
 */
using System;

namespace PrilaTia.Story
{
    class JsonUITextVisibleEvent: JsonEvent
    {
        public override System.Type GetFEventType()
        {
            return typeof(FUITextVisibleEvent);
        }
    }
}
