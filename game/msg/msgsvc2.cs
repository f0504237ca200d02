/*
 * Declares protobuf-net contracts deriving from Utils.msg_base. DNpcFunc holds two required ints
 * and one optional int, and unlike CSOpenNpcPanel it does not override _msgid. CSOpenNpcPanel
 * holds one required long and returns its id from MsgDef. Both follow the same nullable-presence
 * and merge rules.
 */
namespace msg
{
	/// <summary>
	/// funcSn and funcType are required and use plain ints. funcParam is optional, with the
	/// nullable field and Specified flag that track its presence.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="DNpcFunc")]
	public class DNpcFunc : global::Utils.msg_base
	{
		private int _funcSn;
		private int _funcType;
		private int? _funcParam;
		public DNpcFunc() {}
		/// <summary>
		/// The required fields are copied unconditionally. funcParam is copied only when target
		/// carries it, so an absent funcParam keeps this instance's value.
		/// </summary>
		public void UpdateDNpcFunc(DNpcFunc target)
		{
			_funcSn = target.funcSn;
			_funcType = target.funcType;
			if (target.funcParamSpecified) funcParam = target.funcParam;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="funcSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int funcSn
		{
			get { return _funcSn; }
			set { _funcSn = value; }
		}
		public int getFuncSn()
		{
			return _funcSn;
		}
		public void setFuncSn(int value)
		{
			_funcSn = value;
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="funcType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int funcType
		{
			get { return _funcType; }
			set { _funcType = value; }
		}
		public int getFuncType()
		{
			return _funcType;
		}
		public void setFuncType(int value)
		{
			_funcType = value;
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="funcParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int funcParam
		{
			get { return _funcParam ?? default(int); }
			set { _funcParam = value; }
		}
		public int getFuncParam()
		{
			return _funcParam ?? default(int);
		}
		public void setFuncParam(int value)
		{
			_funcParam = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool funcParamSpecified
		{
			get { return _funcParam != null; }
			set { if (value == (_funcParam == null)) _funcParam = value ? this.funcParam : (int?)null; }
		}
		private bool ShouldSerializefuncParam() { return funcParamSpecified; }
		private void ResetfuncParam() { funcParamSpecified = false; }
	}

	/// <summary>
	/// Carries one required 64-bit npcId (tag 1).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSOpenNpcPanel")]
	public class CSOpenNpcPanel : global::Utils.msg_base
	{
		private long _npcId;
		public CSOpenNpcPanel() {}
		public void UpdateCSOpenNpcPanel(CSOpenNpcPanel target)
		{
			// Overwritten every time, because a required field has no unset state to skip.
			_npcId = target.npcId;
		}
		/// <summary>
		/// A long with TwosComplement is written as a 64-bit varint, so the full range of ids fits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long npcId
		{
			get { return _npcId; }
			set { _npcId = value; }
		}
		public long getNpcId()
		{
			return _npcId;
		}
		public void setNpcId(long value)
		{
			_npcId = value;
		}
		public override int _msgid()
		{
			return MsgDef.CSOpenNpcPanel;
		}
	}

}
