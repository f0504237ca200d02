/*
 * A message with one optional integer, delay, as protobuf-net field 1. Presence is the non-null
 * state of _delay: delaySpecified reports it, ShouldSerializedelay uses it to decide whether to
 * write the field, and Resetdelay clears it. The getters return 0 while the value is absent.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"SCInstanceDelay")]
	public class SCInstanceDelay : Utils.msg_base
	{
		
		private int? _delay;
		public SCInstanceDelay()
		{
		}
		
		public void UpdateSCInstanceDelay( SCInstanceDelay target )
		{
			// If target has no delay, this instance keeps its current value instead of clearing
			// it.
			if(target.delaySpecified)
			{
				_delay = target.delay;
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int delay
		{
			get { return _delay ?? default(int); }
			set { _delay = value; }
		}
		public int getDelay()
		{
		    return _delay ?? default(int);
		}
		
		public void setDelay( int value)
		{
		    _delay = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool delaySpecified
		{
			get {
				return _delay != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _delay != null;
				if (shouldExist != exists)
				{
				    // Turning the flag on while the value is absent stores 0.
				    _delay = shouldExist ? this.delay : (int?)null;
				}
			}
		}
		
		private bool ShouldSerializedelay()
		{
			return this.delaySpecified;
		}
		
		private void Resetdelay()
		{
			delaySpecified = false;
		}
		public override int _msgid()
		{
			return MsgDef.SCInstanceDelay;
		}
	}
}
