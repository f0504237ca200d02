/*
 * A protobuf-net message with one optional long, remaining, kept in a nullable field.
 * UpdateSCQualifyingSync copies it only when target marks it present, and _msgid returns this
 * type's MsgDef id.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace msg
{
	[Serializable, ProtoContract(Name = @"SCQualifyingSync")]
	public  class SCQualifyingSync : Utils.msg_base
	{
		public SCQualifyingSync() {}
		
		public void UpdateSCQualifyingSync(SCQualifyingSync target)
		{
			if (target.remainingSpecified)
			{
				this._remaining = target.remaining;
			}
		}
		
		/// <summary>
		/// Null means absent. The getters then return 0, so a real 0 and absence look alike unless
		/// remainingSpecified is read.
		/// </summary>
		private long? _remaining;
		[ProtoMember(1, IsRequired = false, Name=@"remaining", DataFormat = DataFormat.TwosComplement)]
		public long remaining
		{
			get { return _remaining ?? default(long); }
			set { _remaining = value; }
		}
		public long getRemaining()
		{
			return _remaining ?? default(long);
		}
		public void setRemaining(long value)
		{
			_remaining = value;
		}
	
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool remainingSpecified
		{
			get { return _remaining != null; }
			// Setting true on an absent value stores 0 and makes it present. Setting false on a
			// present value clears it. Other cases change nothing.
			set { if (value == (_remaining == null))_remaining = value ? this.remaining : (long?)null; }
		}
	
		/// <summary>
		/// Lets protobuf-net omit remaining from the output while it is absent.
		/// </summary>
		private bool ShouldSerializeremaining()
		{
			return remainingSpecified;
		}
	
		private void Resetremaining()
		{
			remainingSpecified = false;
		}
    				
		public override int _msgid()
		{
			return MsgDef.SCQualifyingSync;
		}
	} 
	
}
