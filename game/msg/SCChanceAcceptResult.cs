/*
 * Defines a protobuf-net message carrying two required fields, an int sn and a bool success,
 * identified by MsgDef.SCChanceAcceptResult. Each property and its get/set method pair share one
 * backing field.
 */
namespace msg
{
	using System;
	using Utils;
	using ProtoBuf;
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"SCChanceAcceptResult")]
	public class SCChanceAcceptResult : Utils.msg_base
	{
		
		public SCChanceAcceptResult()
		{

		}
		/// <summary>
		/// Overwrites both fields from target unconditionally, since required fields here have no
		/// unset state to skip. target must not be null.
		/// </summary>
		public void UpdateSCChanceAcceptResult(SCChanceAcceptResult target)
		{
		    this._sn = target.sn;
		    this._success = target.success;
		}
		
		private int _sn;
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return this._sn; }
			set { this._sn = value; }
		}
		public int getSn()
		{
			return this._sn;
		}
		public void setSn(int value)
		{
			this._sn = value;
		}
		
		private bool _success;
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"success", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool success
		{
			get { return this._success; }
			set { this._success = value; }
		}
		public bool getSuccess()
		{
			return this._success;
		}
		public void setSuccess(bool value)
		{
			this._success = value;
		}
		public override int _msgid(){ return MsgDef.SCChanceAcceptResult; }
	}
	
}
