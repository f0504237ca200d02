/*
 * The serialized water-wave event, whose only field is a force-enable flag. It maps to
 * FWaterWaveEvent.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonWaterWaveEvent : JsonEvent
    {
        public JsonWaterWaveEvent()
        {
        }

        public bool ForceEnable { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FWaterWaveEvent);
        }
    }
}
