/*
 * A message with one optional 64-bit integer, remainTime, as protobuf-net field 1 in
 * two's-complement encoding. A nullable long stores it. remainTimeSpecified,
 * ShouldSerializeremainTime and ResetremainTime all depend on whether that field is null, and the
 * getters return 0 while it is absent.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"SCInstanceRemainTime")]
	public class SCInstanceRemainTime : Utils.msg_base
	{
		
		private long? _remainTime;
		public SCInstanceRemainTime()
		{
		}
		
		public void UpdateSCInstanceRemainTime( SCInstanceRemainTime target )
		{
			// Copies only a value that target has set. If target has none, this instance keeps its
			// current remainTime.
			if(target.remainTimeSpecified)
			{
				_remainTime = target.remainTime;
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long remainTime
		{
			get { return _remainTime ?? default(long); }
			set { _remainTime = value; }
		}
		public long getRemainTime()
		{
		    return _remainTime ?? default(long);
		}
		
		public void setRemainTime( long value)
		{
		    _remainTime = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool remainTimeSpecified
		{
			get {
				return _remainTime != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _remainTime != null;
				if (shouldExist != exists)
				{
				    // Turning the flag on while the value is absent stores 0L, which is then
				    // serialized as a real field.
				    _remainTime = shouldExist ? this.remainTime : (long?)null;
				}
			}
		}
		
		private bool ShouldSerializeremainTime()
		{
			return this.remainTimeSpecified;
		}
		
		private void ResetremainTime()
		{
			remainTimeSpecified = false;
		}
		public override int _msgid()
		{
			return MsgDef.SCInstanceRemainTime;
		}
	}
}
