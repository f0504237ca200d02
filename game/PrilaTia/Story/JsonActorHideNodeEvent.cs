/*
 * Serializable data naming one node, mapped to FActorHideNodeEvent.
 */
using System;

namespace PrilaTia.Story
{
	class JsonActorHideNodeEvent : JsonEvent
	{
		public string NodeName
		{
			get;
			set;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorHideNodeEvent);
		}
	}
}
