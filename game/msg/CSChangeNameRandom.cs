/*
 * A message with no fields: the update method does nothing, and only the ID that _msgid returns
 * identifies it.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CSChangeNameRandom")]
	public class CSChangeNameRandom : Utils.msg_base
	{
		
		public CSChangeNameRandom()
		{
		}
		
		public void UpdateCSChangeNameRandom( CSChangeNameRandom target )
		{
		}
		public override int _msgid()
		{
			return MsgDef.CSChangeNameRandom;
		}
	}
}
