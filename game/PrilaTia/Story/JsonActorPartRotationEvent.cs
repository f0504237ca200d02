/*
 * Serializable data for a per-bone rotation event: bone name, a blend rate that defaults to 1,
 * fade-in and fade-out times, and trace-node key frames that start as an empty list. GetFEventType
 * maps it to FActorPartRotationEvent.
 */
using System.Collections.Generic;

namespace PrilaTia.Story
{
	class JsonActorPartRotationEvent : JsonKeyFrameEvent
	{
		public string BoneName
		{
			get;
			set;
		}

		public float BlendRate
		{
			get;
			set;
		}

		public float FadeInTime
		{
			get;
			set;
		}

		public float FadeOutTime
		{
			get;
			set;
		}

		public List<JsonKeyFrameTraceNode> KeyFrames
		{
			get;
			set;
		}

		public JsonActorPartRotationEvent() : base()
		{
			KeyFrames = new List<JsonKeyFrameTraceNode>();
			BlendRate = 1.0f;
		}

		public override System.Type GetFEventType()
		{
			return typeof(FActorPartRotationEvent);
		}
	}
}
