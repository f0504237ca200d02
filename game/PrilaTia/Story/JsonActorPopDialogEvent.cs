/*
 * The serialized actor pop-up dialog event. It holds the dialog text and restores as an
 * FActorPopDialogEvent.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonActorPopDialogEvent : JsonEvent
    {
        public JsonActorPopDialogEvent()
        {
        }

        public string DialogText { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FActorPopDialogEvent);
        }
    }
}
