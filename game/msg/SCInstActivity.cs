/*
 * Protobuf-net message that holds a repeated list of DInstActity records at tag 1. Its merge
 * method replaces the list from another instance, and _msgid returns the MsgDef id.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCInstActivity")]
	public class SCInstActivity : Utils.msg_base
	{
		public SCInstActivity(){}
		
		
		
		private readonly global::System.Collections.Generic.List<DInstActity> _actInfo = new global::System.Collections.Generic.List<DInstActity>();
		
		public void UpdateSCInstActivity(SCInstActivity target)
		{
			if(target.actInfo.Count > 0)
			{
				this._actInfo.Clear();
				// Elements are added by reference, so a later edit to a DInstActity shows up in
				// both lists.
				for(int i=0; i< target.actInfo.Count; i++)
					this._actInfo.Add(target.actInfo[i]);
			}
				
		}
		
		
		[global::ProtoBuf.ProtoMember(1, Name=@"actInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DInstActity> actInfo
		{
			get { return _actInfo; }
		}
		
		
		public override int _msgid()
		{
			return MsgDef.SCInstActivity;
		}

	}
	
}
