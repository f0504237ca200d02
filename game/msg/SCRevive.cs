/*
 * Carries one optional flag, isSuccess, as a protobuf message; the nullable field separates unset
 * from false, so an unset flag is neither serialized nor copied by UpdateSCRevive, while the
 * getter still reads it as false.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{

		[Serializable, ProtoContract(Name=@"SCRevive")]
		public class SCRevive : Utils.msg_base 
	{
			private bool? _isSuccess;
			[ProtoMember(1, IsRequired = false, Name=@"isSuccess", DataFormat = DataFormat.Default)]
			public bool isSuccess
			{
				get { return _isSuccess ?? default(bool); }
				set { _isSuccess = value; }
			}
			public bool getIsSuccess() { return _isSuccess ?? default(bool); }
			public void setIsSuccess(bool value) { _isSuccess = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool isSuccessSpecified
			{
				get { return _isSuccess != null; }
				set
				{
					// Changes state only: setting true on an unset field stores false, and setting
					// false clears a set value to null.
					if (value == (_isSuccess == null))
						_isSuccess = value ? this.isSuccess : (bool?)null;
				}
			}
			private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
			private void ResetisSuccess() { isSuccessSpecified = false; }

			public SCRevive()
			{
			}

			public void UpdateSCRevive(SCRevive target)
			{
				if (target.isSuccessSpecified)
				{
					_isSuccess = target.isSuccess;
				}
			}

			public override int _msgid()
			{
				return MsgDef.SCRevive;
			}
	}
}
