/*
 * Protobuf message with two required fields, the integer producesn (tag 1) and the double radio
 * (tag 2). Each field has a property, which protobuf-net serializes, plus a get/set method pair
 * over the same backing field. UpdateCSGmAddDrop copies both fields from another instance, and
 * _msgid returns the MsgDef identifier.
 */
using ProtoBuf;
using System;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGmAddDrop")]
	public class CSGmAddDrop : Utils.msg_base
	{
        private int _producesn;
        private double _radio;
		public CSGmAddDrop() {}
        /// <summary>
        /// Copies both values every time because neither field is optional; a null target throws
        /// before either field changes.
        /// </summary>
        public void UpdateCSGmAddDrop(CSGmAddDrop target)
        {
            _producesn = target.producesn;
            _radio = target.radio;
        }
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"producesn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int producesn
		{
			get { return _producesn;}
			set { _producesn = value;}
		}

        public int getProducesn()
        {
            return _producesn;
        }

        public void setProducesn(int value)
        {
            _producesn = value;
        }

		/// <summary>
		/// Tag 2 carries the double; because it is required, it is written even when the value is
		/// 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"radio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double radio
		{
			get { return _radio;}
			set { _radio = value;}
		}

        public double getRadio()
        {
            return _radio;
        }

        public void setRadio(double value)
        {
            _radio = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSGmAddDrop;
        }

	}
}
