/*
 * Serializable data placing an actor relative to a target ID and node: a position offset and a Y
 * rotation. The node name defaults to empty; GetFEventType maps it to FActorRelativePositionEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	class JsonActorRelativePositionEvent : JsonEvent
	{
		public int TargetID
		{
			get;
			set;
		}

		public string NodeName
		{
			get;
			set;
		}

		public Vector3 RelativePosition
		{
			get;
			set;
		}

		public float RelativeRotationY
		{
			get;
			set;
		}

		public JsonActorRelativePositionEvent() : base()
		{
			NodeName = string.Empty;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorRelativePositionEvent);
		}
	}
}
