/*
 * Serializable data for playing an act on an actor: act name, target kind, target ID or position,
 * and whether to stop the act when finished. The constructor sets the target kind to
 * EActTarget.None and the target ID to -1. GetFEventType maps it to FActorPlayActEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	class JsonActorPlayActEvent : JsonEvent
	{
		public string ActName
		{
			get;
			set;
		}

		public EActTarget TargetType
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

		public bool StopActWhenFinished
		{
			get;
			set;
		}

		public JsonActorPlayActEvent()
			: base()
		{
			TargetType = EActTarget.None;
			TargetID = -1;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorPlayActEvent);
		}
	}
}
