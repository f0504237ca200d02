/*
 * Serializable data holding a single trigger name, mapped to FActorPlayTriggerEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	class JsonActorPlayTriggerEvent : JsonEvent
	{
		public string TriggerName
		{
			get;
			set;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorPlayTriggerEvent);
		}
	}
}
