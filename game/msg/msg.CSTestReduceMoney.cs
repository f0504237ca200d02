/*
 * Protobuf message with a required integer sn (tag 1) and an optional integer num (tag 2). num is
 * kept in a nullable backing field, so its absence can be seen through numSpecified, and
 * ShouldSerializenum lets protobuf-net omit it when it is null. sn is a plain int that is always
 * written.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.ComponentModel;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestReduceMoney")]
	public class CSTestReduceMoney : Utils.msg_base
	{
        private int _sn;
        private int? _num;
		public CSTestReduceMoney() {}
        /// <summary>
        /// sn is always copied. num is copied only when target has it, so an absent num in target
        /// keeps this object's num.
        /// </summary>
        public void UpdateCSTestReduceMoney(CSTestReduceMoney target)
        {
            _sn = target.sn;
            if (target.numSpecified)
            {
                _num = target.num;
            }
        }
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn;}
			set { _sn = value;}
		}

        public int getSn()
        {
            return _sn;
        }

        public void setSn(int value)
        {
            _sn = value;
        }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			// Reads as 0 when num is absent; use numSpecified to tell an absent num from an
			// explicit 0.
			get { return _num ?? default(int); }
			set { _num = (int?)value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool numSpecified
		{
			get { return _num != null; }
			// Changes num only when the requested presence differs from the current one. true on
			// null stores 0, false on a value clears it to null, and a matching state leaves it
			// untouched.
			set 
            {
                if (value == (_num == null))
                    _num = value ? (int?)this.num : (int?)null;
            }
		}
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }

        public int getNum()
        {
            return _num ?? default(int);
        }

        /// <summary>
        /// Always marks num as present, including when value is 0.
        /// </summary>
        public void setNum(int value)
        {
            _num = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSTestReduceMoney;
        }

	}
}
