/*
 * Serializable data for a free-rotation event: a list of Vector3 key frames that starts empty,
 * mapped by GetFEventType to FActorFreeRotationEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
	class JsonActorFreeRotationEvent : JsonKeyFrameEvent
	{
		public List<JsonKeyFrameV3> KeyFrames
		{
			get;
			set;
		}

		public JsonActorFreeRotationEvent()
			: base()
		{
			KeyFrames = new List<JsonKeyFrameV3>();
		}

		public override Type GetFEventType()
		{
			return typeof(FActorFreeRotationEvent);
		}
	}
}
