/*
 * A protobuf-net message carrying one required long, milliseconds, at tag 1. A property and a
 * get/set pair both expose the same backing field.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
	[Serializable, ProtoContract(Name = @"CSSetTimeDestiny")]
	public  class CSSetTimeDestiny : Utils.msg_base
	{
		public CSSetTimeDestiny() {}
		
		public void UpdateCSSetTimeDestiny(CSSetTimeDestiny target)
		{
			this._milliseconds = target.milliseconds;
		}
		
		private long _milliseconds;
		/// <summary>
		/// IsRequired makes protobuf-net write the value even when it is 0. TwosComplement encodes
		/// it as a plain varint, so a negative value takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"milliseconds", DataFormat = DataFormat.TwosComplement)]
		public long milliseconds
		{
			get { return _milliseconds; }
			set { _milliseconds = value; }
		}
		public long getMilliseconds()
		{
			return _milliseconds;
		}
		public void setMilliseconds(long value)
		{
			_milliseconds = value;
		}
				
		public override int _msgid()
		{
			return MsgDef.CSSetTimeDestiny;
		}
	} 
	
}
