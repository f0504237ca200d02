/*
 * A protobuf-net message with one required int, result, at tag 1. The Update method copies it
 * unconditionally, and _msgid returns this type's MsgDef id.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
	[Serializable, ProtoContract(Name = @"SCSetTimeDestiny")]
	public  class SCSetTimeDestiny : Utils.msg_base
	{
		public SCSetTimeDestiny() {}
		
		public void UpdateSCSetTimeDestiny(SCSetTimeDestiny target)
		{
			this._result = target.result;
		}
		
		private int _result;
		/// <summary>
		/// IsRequired makes protobuf-net write result even when it is 0. There is no Specified
		/// flag, so absence cannot be expressed.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		public int getResult()
		{
			return _result;
		}
		public void setResult(int value)
		{
			_result = value;
		}
				
		public override int _msgid()
		{
			return MsgDef.SCSetTimeDestiny;
		}
	} 
	
}
