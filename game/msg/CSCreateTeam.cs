/*
 * Create-team request with no fields, so UpdateCSCreateTeam has nothing to merge and only _msgid,
 * from MsgDef, identifies it.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"CSCreateTeam")]
	public class CSCreateTeam : Utils.msg_base
	{
		
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateCSCreateTeam(CSCreateTeam target)
		{

		}

		public override int _msgid()
		{
			return MsgDef.CSCreateTeam;
		}
		
	}
}
