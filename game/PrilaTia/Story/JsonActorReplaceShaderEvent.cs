/*
 * Serializable data naming a material and the shader to apply, mapped to FActorReplaceShaderEvent.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
	class JsonActorReplaceShaderEvent : JsonEvent
	{
		public string MaterialName
		{
			get;
			set;
		}

		public string ShaderName
		{
			get;
			set;
		}

		public override Type GetFEventType()
		{
			return typeof(FActorReplaceShaderEvent);
		}
	}
}
