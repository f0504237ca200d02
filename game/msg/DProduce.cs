/*
 * Holds a protobuf-net message with two optional integers, sn and num, each kept in a nullable
 * field so that its presence can be checked through the matching Specified property.
 * UpdateDProduce copies across only the values present in the incoming message.
 */
using System;

namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DProduce")]
	public class DProduce : Utils.msg_base
	{
		private int? _sn;
		private int? _num;

		public DProduce(){}

		/// <summary>
		/// Merges target into this instance, and target must not be null. A field absent from
		/// target keeps its current value here, so partial updates never reset existing data.
		/// </summary>
		public void UpdateDProduce( DProduce target){
			if(target.snSpecified)
			{
				_sn = target.sn;
			}
			if(target.numSpecified)
			{
				_num = target.num;
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			// An unset sn reads as 0, which cannot be told apart from a real 0 without
			// snSpecified.
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		public int getSn(){
			return _sn ?? default(int);
		}
		public void setSn(int value){
			_sn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			set
			{
				// Changes state only when presence flips. For example, with _sn null, setting it
				// to true stores 0; setting it to false drops any value back to null.
				if (value == (_sn == null))
					_sn = value ? this.sn : (int?)null;
			}
		}
		private bool ShouldSerializesn() { return snSpecified; }
		private void Resetsn() { snSpecified = false; }
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num ?? default(int); }
			set { _num = value; }
		}
		public int getNum(){
			return _num ?? default(int);
		}
		public void setNum(int value){
			_num = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool numSpecified
		{
			get { return _num != null; }
			set
			{
				if (value == (_num == null))
					_num = value ? this.num : (int?)null;
			}
		}
		/// <summary>
		/// The serializer writes num only while a value is present; a reset clears it to null.
		/// </summary>
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }
	}
}
