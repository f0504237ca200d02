/*
 * Protobuf message with one required integer field, num, tagged 1. The property, getNum/setNum and
 * UpdateCSTestUnionDonation all share one backing field, and _msgid returns the MsgDef identifier.
 */
using ProtoBuf;
using System;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestUnionDonation")]
	public class CSTestUnionDonation : Utils.msg_base
	{
        private int _num;
		public CSTestUnionDonation() {}
        /// <summary>
        /// Overwrites num unconditionally; unlike an optional field, there is no presence check
        /// here.
        /// </summary>
        public void UpdateCSTestUnionDonation(CSTestUnionDonation target)
        {
            _num = target.num;
        }
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num;}
			set { _num = value;}
		}

        public int getNum()
        {
            return _num;
        }

        public void setNum(int value)
        {
            _num = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSTestUnionDonation;
        }

	}
}
