/*
 * Protobuf message with three optional integers: sign, start and end, tagged 1 to 3. Each one is
 * stored as a nullable int, and null means the field is absent. Each public property reads 0 when
 * its field is absent. The matching *Specified property and ShouldSerialize* method report whether
 * the field is present, and protobuf-net uses them by naming convention to decide whether to write
 * it. UpdateCSGmFreeday merges only the fields that are present in the source.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.ComponentModel;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGmFreeday")]
	public class CSGmFreeday : Utils.msg_base
	{
        private int? _sign;
        private int? _start;
        private int? _end;
		public CSGmFreeday() {}
        /// <summary>
        /// Performs a partial merge in which absent fields in target leave this object's values
        /// alone. For example, if this has start=3 and target has only end=9, the result is
        /// start=3, end=9.
        /// </summary>
        public void UpdateCSGmFreeday(CSGmFreeday target)
        {
            if (target.signSpecified)
            {
                _sign = target.sign;
            }
            if (target.startSpecified)
            {
                _start = target.start;
            }
            if (target.endSpecified)
            {
                _end = target.end;
            }
        }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sign
		{
			// Returns 0 when the field is absent, so an explicit 0 can only be told apart from an
			// absent field through signSpecified.
			get { return _sign ?? default(int); }
			set { _sign = (int?)value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool signSpecified
		{
			get { return _sign != null; }
			// Acts only when the requested state differs from the current one. Setting true while
			// the field is null stores this.sign, which reads as 0, so the field becomes present
			// with 0. Setting false clears it to null. Setting true on an existing 5 does nothing.
			set 
            {
                if (value == (_sign == null))
                    _sign = value ? (int?)this.sign : (int?)null;
            }
		}
		private bool ShouldSerializesign() { return signSpecified; }
		/// <summary>
		/// Marks the field absent again by going through the signSpecified setter.
		/// </summary>
		private void Resetsign() { signSpecified = false; }

        public int getSign()
        {
            return _sign ?? default(int);
        }

        /// <summary>
        /// Always makes the field present, even when value is 0.
        /// </summary>
        public void setSign(int value)
        {
            _sign = value;
        }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int start
		{
			get { return _start ?? default(int); }
			set { _start = (int?)value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool startSpecified
		{
			get { return _start != null; }
			// Follows the same rules as signSpecified: true on an absent field stores 0, false
			// clears it, and a matching state is left as it is.
			set 
            {
                if (value == (_start == null))
                    _start = value ? (int?)this.start : (int?)null;
            }
		}
		private bool ShouldSerializestart() { return startSpecified; }
		private void Resetstart() { startSpecified = false; }

        public int getStart()
        {
            return _start ?? default(int);
        }

        public void setStart(int value)
        {
            _start = value;
        }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int end
		{
			get { return _end ?? default(int); }
			set { _end = (int?)value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool endSpecified
		{
			get { return _end != null; }
			// Uses the same toggle as the other two: it acts only on a change of state, and
			// setting true on an absent field creates it with 0.
			set 
            {
                if (value == (_end == null))
                    _end = value ? (int?)this.end : (int?)null;
            }
		}
		private bool ShouldSerializeend() { return endSpecified; }
		private void Resetend() { endSpecified = false; }

        public int getEnd()
        {
            return _end ?? default(int);
        }

        public void setEnd(int value)
        {
            _end = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSGmFreeday;
        }

	}
}
