/*
 * A message with no fields: its update method is empty, and _msgid alone provides the identifier
 * it is known by.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CSTalentQuery")]
	public class CSTalentQuery : Utils.msg_base
	{
		
		public CSTalentQuery()
		{
		}
		
		public void UpdateCSTalentQuery( CSTalentQuery target )
		{
		}
		public override int _msgid()
		{
			return MsgDef.CSTalentQuery;
		}
	}
}
