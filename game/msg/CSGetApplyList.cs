/*
 * Request for the application list with no fields; UpdateCSGetApplyList does nothing and _msgid
 * returns its MsgDef identifier.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"CSGetApplyList")]
	public class CSGetApplyList : Utils.msg_base
	{
		
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateCSGetApplyList(CSGetApplyList target)
		{

		}

		public override int _msgid()
		{
			return MsgDef.CSGetApplyList;
		}
		
	}
}
