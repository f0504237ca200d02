/*
 * Sends the ids of players to invite in a readonly list that is filled in place rather than
 * replaced. UpdateCSInviteHuman overwrites its contents from another message, and _msgid returns
 * the MsgDef identifier.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
namespace msg
{
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"CSInviteHuman")]
	public class CSInviteHuman : Utils.msg_base
	{
		
	     private readonly List<long> _inviteIdlist = new List<long>();
	    
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateCSInviteHuman(CSInviteHuman target)
		{

		    // Copies only when target has ids, so a target with an empty list leaves this list as
		    // it was.
		    if(target.inviteIdlist.Count > 0){
		        _inviteIdlist.Clear();
		        for ( int i = 0; i < target.inviteIdlist.Count; i ++ ){
		            _inviteIdlist.Add(target.inviteIdlist[i]);
		        }
		    }
		    
		}
		
		/// <summary>
		/// 被邀请玩家编号
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"inviteIdlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> inviteIdlist
		{
			get { return _inviteIdlist; }
		}

		public override int _msgid()
		{
			return MsgDef.CSInviteHuman;
		}
		
	}
}
