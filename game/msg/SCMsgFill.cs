/*
 * An empty message with no fields: the merge method does nothing, and _msgid supplies its id.
 */
using System;
using ProtoBuf;
using Utils;


namespace msg
{
	//轮询测包
	[Serializable, ProtoContract(Name = "SCMsgFill")]
    public class SCMsgFill : Utils.msg_base
	{
		public SCMsgFill () {}
		


		
		public void UpdateSCMsgFill(SCMsgFill target)
		{
			
		}
		public override int _msgid()
		{
			return MsgDef.SCMsgFill;
		}
	}
}
