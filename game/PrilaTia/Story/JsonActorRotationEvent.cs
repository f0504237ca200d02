/*
 * Serializable data for a rotation event: a list of float key frames that starts empty, mapped by
 * GetFEventType to FActorRotationEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
	class JsonActorRotationEvent : JsonKeyFrameEvent
	{
		public List<JsonKeyFrameFloat> KeyFrames
		{
			get;
			set;
		}

		public JsonActorRotationEvent()
			: base()
		{
			KeyFrames = new List<JsonKeyFrameFloat>();
		}

		public override Type GetFEventType()
		{
			return typeof(FActorRotationEvent);
		}
	}
}
