/*
 * Protobuf message with one required integer field, buffSn, tagged 1. The property, the
 * getBuffSn/setBuffSn pair and UpdateCSGmAddBuff all read or write the same backing field, and
 * _msgid returns the identifier held in MsgDef.
 */
using ProtoBuf;
using System;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGmAddBuff")]
	public class CSGmAddBuff : Utils.msg_base
	{
        private int _buffSn;
		public CSGmAddBuff() {}
        /// <summary>
        /// Overwrites buffSn with target's value, so target must be non-null.
        /// </summary>
        public void UpdateCSGmAddBuff(CSGmAddBuff target)
        {
            _buffSn = target.buffSn;
        }
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buffSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buffSn
		{
			get { return _buffSn;}
			set { _buffSn = value;}
		}

        public int getBuffSn()
        {
            return _buffSn;
        }

        public void setBuffSn(int value)
        {
            _buffSn = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSGmAddBuff;
        }

	}
}
