/*
 * Protobuf-net message that carries a repeated int list at tag 1. Its merge method replaces that
 * list from another instance, and _msgid returns the MsgDef id.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSInstActivity")]
	public class CSInstActivity : Utils.msg_base
	{
		public CSInstActivity(){}
		
		
		
		private readonly global::System.Collections.Generic.List<int> _actSn = new global::System.Collections.Generic.List<int>();
		
		public void UpdateCSInstActivity(CSInstActivity target)
		{
			// An empty source list is skipped, so a merge can never empty this list. A non-empty
			// source list replaces this one rather than being appended to it.
			if(target.actSn.Count > 0)
			{
				this._actSn.Clear();
				for(int i=0; i< target.actSn.Count; i++)
					this._actSn.Add(target.actSn[i]);
			}
				
		}
		
		
		[global::ProtoBuf.ProtoMember(1, Name=@"actSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> actSn
		{
			get { return _actSn; }
		}
		
		
		public override int _msgid()
		{
			return MsgDef.CSInstActivity;
		}

	}
	
}
