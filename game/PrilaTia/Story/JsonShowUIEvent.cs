/*
 * A serialized event naming a UI and a display parameter, both empty by default. Its subclasses
 * keep these fields and change only the restored event type.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonShowUIEvent : JsonEvent
    {
        public JsonShowUIEvent()
        {
            UIName = string.Empty;
            DisplayParam = string.Empty;
        }

        public string UIName { get; set; }

        public string DisplayParam { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FShowUIEvent);
        }
    }
}
