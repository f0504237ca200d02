/*
 * Defines a protobuf-net message with one required int, rankSn, identified to the messaging layer
 * by MsgDef.CSHumanRank. The property and the getRankSn/setRankSn pair both read and write the
 * same backing field.
 */
namespace msg
{
	using System;
	using Utils;
	using ProtoBuf;
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"CSHumanRank")]
	public class CSHumanRank : Utils.msg_base
	{
		
		public CSHumanRank()
		{

		}
		public void UpdateCSHumanRank(CSHumanRank target)
		{
		    this._rankSn = target.rankSn;
		}
		
		private int _rankSn;
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rankSn", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int rankSn
		{
			get { return this._rankSn; }
			set { this._rankSn = value; }
		}
		public int getRankSn()
		{
			return this._rankSn;
		}
		public void setRankSn(int value)
		{
			this._rankSn = value;
		}
		public override int _msgid(){ return MsgDef.CSHumanRank; }
	}
	
}
