/*
 * Carries the application ids to approve in a list that is created once, is readonly and has no
 * setter, so it is filled in place. UpdateCSApproveApply replaces its contents from another
 * message.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
namespace msg
{
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"CSApproveApply")]
	public class CSApproveApply : Utils.msg_base
	{
		
	     private readonly List<long> _applyIdlist = new List<long>();
	    
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateCSApproveApply(CSApproveApply target)
		{

		    // An empty target list leaves the current ids unchanged, so this method cannot empty
		    // the list.
		    if(target.applyIdlist.Count > 0){
		        _applyIdlist.Clear();
		        for ( int i = 0; i < target.applyIdlist.Count; i ++ ){
		            _applyIdlist.Add(target.applyIdlist[i]);
		        }
		    }
		    
		}
		
		/// <summary>
		/// 申请编号列表
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"applyIdlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> applyIdlist
		{
			get { return _applyIdlist; }
		}

		public override int _msgid()
		{
			return MsgDef.CSApproveApply;
		}
		
	}
}
