/*
 * Serializable data for animating a shader color: material name, property name and a list of color
 * key frames that starts empty. GetFEventType maps it to FActorShaderColorEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
	class JsonActorShaderColorEvent : JsonKeyFrameEvent
	{
		public string MaterialName
		{
			get;
			set;
		}

		public string PropertyName
		{
			get;
			set;
		}

		public List<JsonKeyFrameColor> KeyFrames
		{
			get;
			set;
		}

		public JsonActorShaderColorEvent()
			: base()
		{
			KeyFrames = new List<JsonKeyFrameColor>();
		}

		public override Type GetFEventType()
		{
			return typeof(FActorShaderColorEvent);
		}
	}
}
