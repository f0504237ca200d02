/*
 * Serializable data pairing a trigger name with an integer value, mapped to FActorFsmIntEvent.
 */
using System;

namespace PrilaTia.Story
{
	class JsonActorFsmIntEvent : JsonEvent
	{
		public string TriggerName
		{
			get;
			set;
		}

		public int IntValue
		{
			get;
			set;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorFsmIntEvent);
		}
	}
}
