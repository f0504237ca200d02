/*
 * Carries the requested name as field 1 of a message whose id comes from MsgDef.CSChangeName. The
 * property and the getName/setName pair share one backing field.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CSChangeName")]
	public class CSChangeName : Utils.msg_base
	{
		
		/// <summary>
		/// Required, with no Specified flag. Update copies it unconditionally, including null.
		/// </summary>
		private string _name;
		public CSChangeName()
		{
		}
		
		public void UpdateCSChangeName( CSChangeName target )
		{
			_name = target.name;
		}

		/// <summary>
		/// IsRequired marks the name as required in the protobuf contract instead of optional.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		public string getName()
		{
		    return _name;
		}
		
		public void setName( string value)
		{
		    _name = value;
		}
		/// <summary>
		/// The same id for every instance.
		/// </summary>
		public override int _msgid()
		{
			return MsgDef.CSChangeName;
		}
	}
}
