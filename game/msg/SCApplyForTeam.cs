/*
 * Server reply to an application that holds one optional flag, isSuccess, in a nullable bool so
 * that an absent answer is kept apart from false. The property and get method return false when
 * unset, and UpdateSCApplyForTeam copies the flag only when the other reply has it set.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"SCApplyForTeam")]
	public class SCApplyForTeam : Utils.msg_base
	{
		
	     private System.Nullable<bool> _isSuccess;
	    
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateSCApplyForTeam(SCApplyForTeam target)
		{
			
		    if(target.isSuccessSpecified){
		        _isSuccess = target.isSuccess;
		    }
		}
		
		/// <summary>
		/// 是否成功
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
			// Setting true on an unset flag stores isSuccess, which then reads false, so the flag
			// becomes set to false rather than true.
			set { if (value == (_isSuccess == null)) _isSuccess = value ? isSuccess : (System.Nullable<bool>)null; }
		}
		
		private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
		
		private void ResetisSuccess() { isSuccessSpecified = false; }

		
		public override int _msgid()
		{
			return MsgDef.SCApplyForTeam;
		}
		
	}
}
