/*
 * Holds a material name and a shader property name, and no other members.
 */
namespace PrilaTia.Story
{
	public class JsonActorShaderEvent : JsonEvent
	{
		#region 属性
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
		#endregion
	}
}
