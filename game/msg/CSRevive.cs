/*
 * Carries one optional integer, type, as a protobuf message; the nullable backing field marks
 * whether it was set, so an unset value is neither serialized nor copied by UpdateCSRevive.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{

		[Serializable, ProtoContract(Name=@"CSRevive")]
		public class CSRevive : Utils.msg_base 
	{
			private int? _type;
			[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
			public int type
			{
				get { return _type ?? default(int); }
				set { _type = value; }
			}
			public int getType() { return _type ?? default(int); }
			public void setType(int value) { _type = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool typeSpecified
			{
				get { return _type != null; }
				set
				{
					// Acts only on a change of state: true on an unset field stores 0, false on a
					// set field clears it to null, and true on a set field keeps its value.
					if (value == (_type == null))
						_type = value ? this.type : (int?)null;
				}
			}
			private bool ShouldSerializetype() { return typeSpecified; }
			private void Resettype() { typeSpecified = false; }

			public CSRevive()
			{
			}

			public void UpdateCSRevive(CSRevive target)
			{
				if (target.typeSpecified)
				{
					_type = target.type;
				}
			}

			public override int _msgid()
			{
				return MsgDef.CSRevive;
			}
	}
}
