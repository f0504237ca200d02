/*
 * Serializable data for a look-at event, mapped to FActorLookAtEvent. IsLookAtPosition sits beside
 * two regions of fields: TargetPosition for a position target, and target ID, entity node, offset
 * and smoothing settings for an actor target. The constructor sets BlendRate to 1 and leaves the
 * bone name and entity node as empty strings rather than null.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	class JsonActorLookAtEvent : JsonEvent
	{
		public string BoneName { get; set; }
		public float BlendRate { get; set; }
		public bool IsLookAtPosition { get; set; }

		#region Only Position
		public Vector3 TargetPosition { get; set; }
		#endregion

		#region Only Actor
		/// <summary>
		/// 目标StoryObjID
		/// </summary>
		public int TargetID { get; set; }
		public string TargetEntityNode { get; set; }
		public Vector3 Offset { get; set; }
		public bool IsAbsoluteOffset { get; set; }

		public bool IsSmooth { get; set; }
		public float SmoothingTime { get; set; }
		#endregion

		public JsonActorLookAtEvent()
			: base()
		{
			BoneName = string.Empty;
			BlendRate = 1.0f;
			TargetEntityNode = string.Empty;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorLookAtEvent);
		}
	}
}
