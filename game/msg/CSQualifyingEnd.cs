/*
 * A field-less protobuf-net message, identified only by the id that _msgid returns. Its Update
 * method has nothing to copy.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
	[Serializable, ProtoContract(Name = @"CSQualifyingEnd")]
	public  class CSQualifyingEnd : Utils.msg_base
	{
		public CSQualifyingEnd() {}
		
		public void UpdateCSQualifyingEnd(CSQualifyingEnd target)
		{
		}
				
		public override int _msgid()
		{
			return MsgDef.CSQualifyingEnd;
		}
	} 
	
}
