/*
 * Serializable data for animating a shader float: material name, property name and a list of float
 * key frames that starts empty. GetFEventType maps it to FActorShaderFloatEvent.
 */
using System;
using System.Collections.Generic;

namespace PrilaTia.Story
{
	class JsonActorShaderFloatEvent : JsonKeyFrameEvent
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

		public List<JsonKeyFrameFloat> KeyFrames
		{
			get;
			set;
		}

		public JsonActorShaderFloatEvent()
			: base()
		{
			KeyFrames = new List<JsonKeyFrameFloat>();
		}

		public override Type GetFEventType()
		{
			return typeof(FActorShaderFloatEvent);
		}
	}
}
