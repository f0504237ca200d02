/*
 * Reply to an approval holding an optional DTeamInfo that is null until set. The property and
 * get/set methods share one reference, and _msgid returns its MsgDef identifier.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"SCApproveApply")]
	public class SCApproveApply : Utils.msg_base
	{
		
	     private DTeamInfo _teaminfo = null;
	    
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateSCApproveApply(SCApproveApply target)
		{
			
		    // Merges into this reply's own DTeamInfo, created on first use, so a null
		    // target.teaminfo leaves the current info unchanged and cannot clear it.
		    if(target.teaminfo != null) {
		        if (_teaminfo == null) {
					_teaminfo = new DTeamInfo();
				}
		        _teaminfo.UpdateDTeamInfo(target.teaminfo);
		    }
		}
		
		/// <summary>
		/// 返回队伍信息
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teaminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public DTeamInfo teaminfo
		{
			get { return _teaminfo; }
			set { _teaminfo = value; }
		}
		
		public DTeamInfo getTeaminfo()
		{
		    return _teaminfo;
		}
		
		public void setTeaminfo(DTeamInfo value)
		{
		    _teaminfo = value;	
		}

		
		public override int _msgid()
		{
			return MsgDef.SCApproveApply;
		}
		
	}
}
