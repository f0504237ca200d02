/*
 * Defines a protobuf-net message holding a required rankSn, a repeated list of DRankInfo entries
 * and a required int ranking, identified by MsgDef.SCHumanRank.
 */
namespace msg
{
	using System;
	using System.Collections.Generic;
	using Utils;
	using ProtoBuf;
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"SCHumanRank")]
	public class SCHumanRank : Utils.msg_base
	{
		
		public SCHumanRank()
		{

		}
		/// <summary>
		/// Always copies rankSn and ranking, but replaces the list only when target's list is
		/// non-empty, so an empty incoming list leaves the existing entries. Entries are added by
		/// reference, so both messages then share the same DRankInfo objects.
		/// </summary>
		public void UpdateSCHumanRank(SCHumanRank target)
		{
		    this._rankSn = target.rankSn;
		    if(target.rankList.Count > 0)
		    {
		        this._rankList.Clear();
		        for (int i = 0; i < target.rankList.Count; i++)
		        {
		            this._rankList.Add(target.rankList[i]);
		        }
		    }
		    this._ranking = target.ranking;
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
		
		/// <summary>
		/// Readonly and get-only, so the list is never null and its contents are changed in place
		/// rather than replaced.
		/// </summary>
		private readonly System.Collections.Generic.List<DRankInfo> _rankList = new System.Collections.Generic.List<DRankInfo>();
		[ProtoBuf.ProtoMember(2, Name=@"rankList", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<DRankInfo> rankList
		{
			get { return this._rankList; }
		}
		private int _ranking;
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ranking", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int ranking
		{
			get { return this._ranking; }
			set { this._ranking = value; }
		}
		public int getRanking()
		{
			return this._ranking;
		}
		public void setRanking(int value)
		{
			this._ranking = value;
		}
		public override int _msgid(){ return MsgDef.SCHumanRank; }
	}
	
}
