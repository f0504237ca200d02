/*
 * Serializable data for an FSM float event: a trigger name plus a list of float key frames that
 * starts empty, mapped by GetFEventType to FActorFsmFloatEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
	class JsonActorFsmFloatEvent : JsonKeyFrameEvent
	{
		public string TriggerName
		{
			get;
			set;
		}

		public List<JsonKeyFrameFloat> KeyFrames
		{
			get;
			set;
		}

		public JsonActorFsmFloatEvent()
			: base()
		{
			KeyFrames = new List<JsonKeyFrameFloat>();
		}

		public override Type GetFEventType()
		{
			return typeof(FActorFsmFloatEvent);
		}
	}
}
