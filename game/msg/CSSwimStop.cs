/*
 * A message with no fields: the update method does nothing, and only the ID from _msgid
 * distinguishes it.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CSSwimStop")]
	public class CSSwimStop : Utils.msg_base
	{
		
		public CSSwimStop()
		{
		}
		
		public void UpdateCSSwimStop( CSSwimStop target )
		{
		}
		public override int _msgid()
		{
			return MsgDef.CSSwimStop;
		}
	}
}
