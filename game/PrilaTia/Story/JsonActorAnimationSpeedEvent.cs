/*
 * Serializable data for an animation-speed event: a list of float key frames that starts empty,
 * mapped by GetFEventType to FActorAnimationSpeedEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
	class JsonActorAnimationSpeedEvent : JsonKeyFrameEvent
	{
		public List<JsonKeyFrameFloat> KeyFrames
		{
			get;
			set;
		}

		public JsonActorAnimationSpeedEvent()
			: base()
		{
			KeyFrames = new List<JsonKeyFrameFloat>();
		}

		public override Type GetFEventType()
		{
			return typeof(FActorAnimationSpeedEvent);
		}
	}
}
