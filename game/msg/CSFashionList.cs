/*
 * Declares a protobuf-net request with no fields, whose _msgid returns MsgDef.CSFashionList as its
 * only content.
 */
using System;
using UnityEngine;

namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSFashionList")]
	public class CSFashionList : Utils.msg_base
	{
		public CSFashionList() {}

		public void UpdateCSFashionList(CSFashionList target) {}


		public override int _msgid()
		{
			return MsgDef.CSFashionList;
		}
	}
}
