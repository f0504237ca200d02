/*
 * A message carrying one required string, name, as protobuf-net field 1. The property and the
 * get/set pair all read and write the same backing field.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"SCChangeNameRandomResult")]
	public class SCChangeNameRandomResult : Utils.msg_base
	{
		
		private string _name;
		public SCChangeNameRandomResult()
		{
		}
		
		public void UpdateSCChangeNameRandomResult( SCChangeNameRandomResult target )
		{
			// Copied without any check, so a null name in target overwrites this one.
			_name = target.name;
		}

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
		public override int _msgid()
		{
			return MsgDef.SCChangeNameRandomResult;
		}
	}
}
