/*
 * Server-to-client wrapper that holds one optional DMSG chat record as field 1. Its merge
 * delegates to DMSG.UpdateDMSG.
 */
using System;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;
using System.ComponentModel;

namespace msg { 
[Serializable, ProtoContract(Name=@"SCChat")]
public class SCChat : msg_base
{
	private DMSG _msg = null;
    public SCChat(){}

	/// <summary>
	/// A null source msg leaves ours untouched. Otherwise the record is merged into our DMSG, which
	/// is created if absent, so fields the source lacks can linger.
	/// </summary>
	public void UpdateSCChat(SCChat target)
	{
		if(target.msg != null)
		{
			if(this._msg == null)
			{
				this._msg = new DMSG();
			}
			this._msg.UpdateDMSG(target.msg);
		}
	}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DMSG msg
		{
			get { return _msg; }
			set { _msg = value; }
		}

        public DMSG getMsg()
        {
            return _msg;
        }

        public void setMsg(DMSG value)
        {
            _msg = value;
        }
	public override int _msgid(){ return MsgDef.SCChat;}
} }
