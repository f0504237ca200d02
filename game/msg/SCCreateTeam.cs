/*
 * Reply to a create-team request carrying the new team's DTeamInfo and an optional success flag.
 * The team info is a plain reference that stays null until set. The flag lives in a nullable bool
 * so that an unset flag can be told apart from false, and its getters return false when unset.
 * UpdateSCCreateTeam merges both from another reply, and _msgid returns the MsgDef identifier.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"SCCreateTeam")]
	public class SCCreateTeam : Utils.msg_base
	{
		
	     private DTeamInfo _teamInfo = null;
	    
	     private System.Nullable<bool> _isSuccess;
	    
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateSCCreateTeam(SCCreateTeam target)
		{
			
		    // A null target.teamInfo keeps the current info; otherwise it is merged into this
		    // reply's own instance through UpdateDTeamInfo.
		    if(target.teamInfo != null) {
		        if (_teamInfo == null) {
					_teamInfo = new DTeamInfo();
				}
		        _teamInfo.UpdateDTeamInfo(target.teamInfo);
		    }
			
		    if(target.isSuccessSpecified){
		        _isSuccess = target.isSuccess;
		    }
		}
		
		/// <summary>
		/// 返回队伍信息
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public DTeamInfo teamInfo
		{
			get { return _teamInfo; }
			set { _teamInfo = value; }
		}
		
		public DTeamInfo getTeamInfo()
		{
		    return _teamInfo;
		}
		
		public void setTeamInfo(DTeamInfo value)
		{
		    _teamInfo = value;	
		}
		
		/// <summary>
		/// 是否成功
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuccess
		{
			get { return _isSuccess ?? default(bool); }
			set { _isSuccess = value; }
		}
		
		public bool getIsSuccess()
		{
		    return _isSuccess ?? default(bool);
		}
		
		public void setIsSuccess(bool value)
		{
		    _isSuccess = value;	
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isSuccessSpecified
		{
			get { return _isSuccess != null; }
			// Acts only on a change of state: true on an unset flag stores false, and false on a
			// set flag clears it.
			set { if (value == (_isSuccess == null)) _isSuccess = value ? isSuccess : (System.Nullable<bool>)null; }
		}
		
		private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
		
		private void ResetisSuccess() { isSuccessSpecified = false; }

		
		public override int _msgid()
		{
			return MsgDef.SCCreateTeam;
		}
		
	}
}
