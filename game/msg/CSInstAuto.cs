/*
 * Protobuf-net message with two optional int fields, type (tag 1) and instSn (tag 2). Each is held
 * in a nullable backing field, so an unset value can be told apart from zero. The property and the
 * get/set pair read through that field. The Specified flags and the ShouldSerialize methods report
 * whether a field is written and control it. UpdateCSInstAuto merges in only the fields that are
 * set on another instance.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSInstAuto")]
	public class CSInstAuto : Utils.msg_base
	{
		public CSInstAuto(){}
		
		
		
		
		public void UpdateCSInstAuto(CSInstAuto target)
		{
			// Fields that are unset in target leave this instance's values untouched, and a null
			// target throws.
			if(target.typeSpecified)
				this._type = target.type;
			if(target.instSnSpecified)
				this._instSn = target.instSn;
				
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
		public int getType()
		{
			return _type ?? default(int);
		}
		public void setType(int value)
		{
			_type = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get { return _type != null; }
			set
			{
				// Acts only when the request changes state. Setting true on an unset field stores
				// the default 0, and setting false on a set field clears it; any other case does
				// nothing.
				if (value == (_type == null))
					_type = value
					            ? this.type
					            : (int?) null;
			}
		}
		private bool ShouldSerializetype()
		{
			return typeSpecified;
		}
		private void Resettype()
		{
			typeSpecified = false;
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int instSn
		{
			get { return _instSn ?? default(int); }
			set { _instSn = value; }
		}
		public int getInstSn()
		{
			return _instSn ?? default(int);
		}
		public void setInstSn(int value)
		{
			_instSn = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool instSnSpecified
		{
			get { return _instSn != null; }
			set
			{
				if (value == (_instSn == null))
					_instSn = value
					              ? this.instSn
					              : (int?) null;
			}
		}
		private bool ShouldSerializeinstSn()
		{
			return instSnSpecified;
		}
		private void ResetinstSn()
		{
			instSnSpecified = false;
		}
		
		
		private int? _type;
		private int? _instSn;
		public override int _msgid()
		{
			return MsgDef.CSInstAuto;
		}

	}
	
}
