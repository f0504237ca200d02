/*
 * Protobuf-net message with no fields; its merge method does nothing, so its only behaviour is
 * returning its MsgDef id.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSInstCard")]
	public class CSInstCard : Utils.msg_base
	{
		public CSInstCard(){}
		
		
		
		
		public void UpdateCSInstCard(CSInstCard target)
		{
				
		}
		
		public override int _msgid()
		{
			return MsgDef.CSInstCard;
		}

	}
	
}
