/*
 * Serializable data for a fly-jump event: a target position and a jump animation name that
 * defaults to empty, mapped to FActorFlyJumpEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	class JsonActorFlyJumpEvent : JsonEvent
	{
		public Vector3 TargetPosition
		{
			get;
			set;
		}

		public string JumpAnimation
		{
			get;
			set;
		}

		public JsonActorFlyJumpEvent()
			: base()
		{
			JumpAnimation = string.Empty;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorFlyJumpEvent);
		}
	}
}
