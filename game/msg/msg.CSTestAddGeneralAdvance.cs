/*
 * Carries one required string, sn, as a protobuf-net message; the property and the get/set pair
 * share one field, and _msgid gives the type its id.
 */
using ProtoBuf;
using System;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTestAddGeneralAdvance")]
	public class CSTestAddGeneralAdvance : Utils.msg_base
	{
        /// <summary>
        /// Required string with tag 1. Update shares target's reference, which is harmless because
        /// strings are immutable.
        /// </summary>
        private string _sn;
		public CSTestAddGeneralAdvance() {}
        public void UpdateCSTestAddGeneralAdvance(CSTestAddGeneralAdvance target)
        {
            // A null target throws NullReferenceException here.
            _sn = target.sn;
        }
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sn
		{
			get { return _sn;}
			set { _sn = value;}
		}

        public string getSn()
        {
            return _sn;
        }

        /// <summary>
        /// Same effect as the sn setter; a null value is stored as given.
        /// </summary>
        public void setSn(string value)
        {
            _sn = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSTestAddGeneralAdvance;
        }

	}
}
