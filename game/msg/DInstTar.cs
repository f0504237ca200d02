/*
 * Protobuf-net record with an optional string name (tag 1) and an optional bool finish (tag 2).
 * They are kept in a string and a nullable bool, so presence is known apart from the value. The
 * getters default to an empty string and false, and the Specified flags and ShouldSerialize
 * methods control which fields are written. UpdateDInstTar copies only the fields present on
 * another instance, and the class has no _msgid override.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DInstTar")]
	public class DInstTar : Utils.msg_base
	{
		public DInstTar(){}
		
		
		
		
		
		
		
		
		
		
		
		
		public void UpdateDInstTar(DInstTar target)
		{
			if(target.nameSpecified)
				this._name = target.name;
			if(target.finishSpecified)
				this._finish = target.finish;
				
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name ?? string.Empty; }
			set { _name = value; }
		}
		public string getName()
		{
			return _name ?? string.Empty;
		}
		public void setName(string value)
		{
			_name = value;
		}
		
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return _name != null; }
			set
			{
				if (value == (_name == null))
					_name = value
					            ? this.name
					            : null;
			}
		}
		private bool ShouldSerializename()
		{
			return nameSpecified;
		}
		private void Resetname()
		{
			nameSpecified = false;
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"finish", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool finish
		{
			// An unset finish reads as false, the same as a received false; finishSpecified
			// distinguishes the two.
			get { return _finish ?? default(bool); }
			set { _finish = value; }
		}
		public bool getFinish()
		{
			return _finish ?? default(bool);
		}
		public void setFinish(bool value)
		{
			_finish = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool finishSpecified
		{
			get { return _finish != null; }
			set
			{
				// Turning the flag on for an unset finish stores false as an explicit value, which
				// will then be serialized.
				if (value == (_finish == null))
					_finish = value
					              ? this.finish
					              : (bool?) null;
			}
		}
		private bool ShouldSerializefinish()
		{
			return finishSpecified;
		}
		private void Resetfinish()
		{
			finishSpecified = false;
		}

		private string _name;
		private bool? _finish;
	}
	
}
