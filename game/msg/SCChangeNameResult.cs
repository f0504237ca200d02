/*
 * A message with a required boolean result (field 1) and an optional string shield (field 2).
 * Whether shield is present depends on whether its backing field is null. While it is null, the
 * getters return an empty string and protobuf-net skips the field. UpdateSCChangeNameResult merges
 * another instance into this one.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"SCChangeNameResult")]
	public class SCChangeNameResult : Utils.msg_base
	{
		
		private bool _result;
		private string _shield;
		public SCChangeNameResult()
		{
		}
		
		public void UpdateSCChangeNameResult( SCChangeNameResult target )
		{
			// result is required and has no presence flag, so it is always copied. shield is
			// copied only when target has it.
			_result = target.result;
			if(target.shieldSpecified)
			{
				_shield = target.shield;
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool result
		{
			get { return _result; }
			set { _result = value; }
		}
		public bool getResult()
		{
		    return _result;
		}
		
		public void setResult( bool value)
		{
		    _result = value;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shield", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string shield
		{
			get { return _shield ?? ""; }
			set { _shield = value; }
		}
		public string getShield()
		{
		    return _shield ?? "";
		}
		
		public void setShield( string value)
		{
		    _shield = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool shieldSpecified
		{
			get {
				return _shield != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _shield != null;
				if (shouldExist != exists)
				{
				    // Turning the flag on while the value is null stores the getter's empty-string
				    // fallback, so the field is then sent.
				    _shield = shouldExist ? this.shield : (string)null;
				}
			}
		}
		
		private bool ShouldSerializeshield()
		{
			return this.shieldSpecified;
		}
		
		private void Resetshield()
		{
			shieldSpecified = false;
		}
		public override int _msgid()
		{
			return MsgDef.SCChangeNameResult;
		}
	}
}
