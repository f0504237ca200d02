/*
 * Serializable data for a scale event: a list of Vector3 key frames that starts empty, mapped to
 * FActorScaleEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
	class JsonActorScaleEvent : JsonKeyFrameEvent
	{
		public List<JsonKeyFrameV3> KeyFrames
		{
			get;
			set;
		}

		public JsonActorScaleEvent()
			: base()
		{
			KeyFrames = new List<JsonKeyFrameV3>();
		}

		public override Type GetFEventType()
		{
			return typeof(FActorScaleEvent);
		}
	}
}
