/*
 * Serializable data naming a resource and an attach point, mapped to FActorAttachItemEvent.
 */
using System;

namespace PrilaTia.Story
{
	class JsonActorAttachItemEvent : JsonEvent
	{
		public string ResourceName
		{
			get;
			set;
		}

		public string AttachPointName
		{
			get;
			set;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorAttachItemEvent);
		}
	}
}
