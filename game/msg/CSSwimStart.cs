/*
 * A message with no fields: its update method is empty, and _msgid alone supplies its identifier.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CSSwimStart")]
	public class CSSwimStart : Utils.msg_base
	{
		
		public CSSwimStart()
		{
		}
		
		public void UpdateCSSwimStart( CSSwimStart target )
		{
		}
		public override int _msgid()
		{
			return MsgDef.CSSwimStart;
		}
	}
}
