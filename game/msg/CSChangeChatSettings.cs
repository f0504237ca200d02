/*
 * Client-to-server message that carries one optional DChatSetting, sent by protobuf-net as field 1
 * and tagged with the id that _msgid returns. UpdateCSChangeChatSettings merges another instance's
 * settings into this one.
 */
using System;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;
using System.ComponentModel;

namespace msg { 
[Serializable, ProtoContract(Name=@"CSChangeChatSettings")]
public class CSChangeChatSettings : msg_base
{
	private DChatSetting _settings = null;
    public CSChangeChatSettings(){}

	/// <summary>
	/// This merges rather than replaces. When the source has settings, they are folded into our
	/// DChatSetting, which is created empty first if it is missing. A source whose settings are
	/// null leaves ours unchanged.
	/// </summary>
	public void UpdateCSChangeChatSettings(CSChangeChatSettings target)
	{
		if(target.settings != null)
		{
			if(this._settings == null)
			{
				this._settings = new DChatSetting();
			}
			this._settings.UpdateDChatSetting(target.settings);
		}
	}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DChatSetting settings
		{
			get { return _settings; }
			set { _settings = value; }
		}

        public DChatSetting getSettings()
        {
            return _settings;
        }

        public void setSettings(DChatSetting value)
        {
            _settings = value;
        }
	public override int _msgid(){ return MsgDef.CSChangeChatSettings;}
} }
