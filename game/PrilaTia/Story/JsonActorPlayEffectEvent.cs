/*
 * Serializable data for an effect event: an asset name that defaults to empty and a Vector3
 * offset, mapped to FActorPlayEffectEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	class JsonActorPlayEffectEvent : JsonEvent
	{
		public string AssetName
		{
			get;
			set;
		}

		public Vector3 Offset
		{
			get;
			set;
		}

		public JsonActorPlayEffectEvent() : base()
		{
			AssetName = string.Empty;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorPlayEffectEvent);
		}
	}
}
