/*
 * Returns the applicants as DTeamMember entries in a readonly list that is filled in place.
 * UpdateSCGetApplyList replaces its contents from another reply.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
namespace msg
{
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"SCGetApplyList")]
	public class SCGetApplyList : Utils.msg_base
	{
		
	     private readonly List<DTeamMember> _applyList = new List<DTeamMember>();
	    
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateSCGetApplyList(SCGetApplyList target)
		{

		    // An empty target list leaves this list unchanged; otherwise the same DTeamMember
		    // references are added, so both replies share the elements.
		    if(target.applyList.Count > 0){
		        _applyList.Clear();
		        for ( int i = 0; i < target.applyList.Count; i ++ ){
		            _applyList.Add(target.applyList[i]);
		        }
		    }
		    
		}
		
		/// <summary>
		/// 返回列表
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"applyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DTeamMember> applyList
		{
			get { return _applyList; }
		}

		public override int _msgid()
		{
			return MsgDef.SCGetApplyList;
		}
		
	}
}
