/*
 * Change-material event that carries only a SetterID and names FChangeMaterialEvent as its runtime
 * type.
 */
using System;

namespace PrilaTia.Story
{
    class JsonChangeMaterialEvent : JsonEvent
    {
        public int SetterID { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FChangeMaterialEvent);
        }
    }
}
