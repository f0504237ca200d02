/*
 * Protobuf message with one required integer field, exp, tagged 1. The property, getExp/setExp and
 * UpdateCSGmAddExp all share a single backing field, and _msgid returns the MsgDef identifier.
 */
using ProtoBuf;
using System;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGmAddExp")]
	public class CSGmAddExp : Utils.msg_base
	{
        private int _exp;
		public CSGmAddExp() {}
        /// <summary>
        /// Replaces exp with target's value, including 0 or negative values.
        /// </summary>
        public void UpdateCSGmAddExp(CSGmAddExp target)
        {
            _exp = target.exp;
        }
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp;}
			set { _exp = value;}
		}

        public int getExp()
        {
            return _exp;
        }

        public void setExp(int value)
        {
            _exp = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSGmAddExp;
        }

	}
}
