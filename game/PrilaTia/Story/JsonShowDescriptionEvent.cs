/*
 * A UI event that reuses JsonShowUIEvent's UI name and display parameter but restores as an
 * FShowDescriptionEvent.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonShowDescriptionEvent : JsonShowUIEvent
    {
        public JsonShowDescriptionEvent()
        {
        }

        public override Type GetFEventType()
        {
            return typeof(FShowDescriptionEvent);
        }
    }
}
