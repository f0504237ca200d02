/*
 * Serializable data for a jump-to event: target position, turn speed and control point height,
 * mapped to FActorJumpToEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	public class JsonActorJumpToEvent : JsonEvent
	{
		public Vector3 TargetPosition
		{
			get;
			set;
		}

		public float TurnSpeed
		{
			get;
			set;
		}

		public float ControlPointHeight
		{
			get;
			set;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorJumpToEvent);
		}
	}
}
