/*
 * Serializable data for turning an actor toward either a position or a target ID with an entity
 * node. It also carries an offset, whether that offset is absolute, and optional smoothing with
 * its time. GetFEventType maps it to FActorTurnToEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	class JsonActorTurnToEvent : JsonEvent
	{
		public bool IsLookAtPosition
		{
			get;
			set;
		}

		public int TargetID
		{
			get;
			set;
		}

		public Vector3 TargetPosition
		{
			get;
			set;
		}

		public string TargetEntityNode
		{
			get;
			set;
		}

		public Vector3 Offset
		{
			get;
			set;
		}

		public bool IsAbsoluteOffset
		{
			get;
			set;
		}

		public bool IsSmooth
		{
			get;
			set;
		}

		public float SmoothingTime
		{
			get;
			set;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorTurnToEvent);
		}
	}
}
