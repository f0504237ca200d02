/*
 * Protobuf-net message with no fields; its merge method is empty, and the class only supplies its
 * MsgDef id.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSInstEnd")]
	public class CSInstEnd : Utils.msg_base
	{
		public CSInstEnd(){}
		
		
		
		
		public void UpdateCSInstEnd(CSInstEnd target)
		{
				
		}
		
		public override int _msgid()
		{
			return MsgDef.CSInstEnd;
		}

	}
	
}
