/*
 * A protobuf-net message holding a repeated list of DQualifyingRank entries at tag 1. Its Update
 * method replaces that list with target's entries only when target has any.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
	[Serializable, ProtoContract(Name = @"SCQualifyingRank")]
	public  class SCQualifyingRank : Utils.msg_base
	{
		public SCQualifyingRank() {}
		
		public void UpdateSCQualifyingRank(SCQualifyingRank target)
		{
			if (target.ranks.Count > 0)
			{
				_ranks.Clear();
				for (int i=0; i<target.ranks.Count; i++)
				{
					// Adds the same DQualifyingRank objects target holds. Both messages then share
					// them, so a change to one entry shows through both.
					this._ranks.Add(target.ranks[i]);
				}
			}
		}
		
		private readonly List<msg.DQualifyingRank> _ranks = new List<msg.DQualifyingRank>();
		[ProtoMember(1, Name=@"ranks", DataFormat = DataFormat.Default)]
		public List<msg.DQualifyingRank> ranks
		{
			get { return _ranks; }
		}
				
		public override int _msgid()
		{
			return MsgDef.SCQualifyingRank;
		}
	} 
	
}
