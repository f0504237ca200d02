/*
 * Describes an object as a protobuf-net contract with a serial number, an optional DVector2
 * position and a 64-bit creator identifier. The two scalars sit in nullable fields with Specified
 * flags, and the position is absent when its reference is null. UpdateDStageVirtual merges another
 * instance into this one and keeps whatever the argument does not carry.
 */
using System;
using System.Xml.Serialization;

namespace msg{
/// <summary>
///  场景虚影
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"DStageVirtual")]
[Serializable]
public class DStageVirtual : global::Utils.msg_base
{
	
	public DStageVirtual() {}
	
	public void UpdateDStageVirtual(DStageVirtual target) {
		if(target.virtualSnSpecified)
		{
			_virtualSn = target.virtualSn;
		}
		// Creates a vector when this object has none and merges target.pos into it through
		// UpdateDVector2, so this object keeps its own instance.
		if (target.pos != null) {
			if (_pos == null) {
				_pos = new DVector2();
			}
			_pos.UpdateDVector2(target.pos);
		}
		if(target.createIdSpecified)
		{
			_createId = target.createId;
		}
	}
	
	private int? _virtualSn;
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"virtualSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int virtualSn
	{
		get { return _virtualSn ?? default(int); }
		set { _virtualSn = value; }
	}
	public int getVirtualSn() {
		return _virtualSn ?? default(int);
	}
	public void setVirtualSn(int value) {
		_virtualSn = value;
	}
	/// <summary>
	///  Gets or sets whether the "virtualSn" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool virtualSnSpecified
	{
		get { return _virtualSn != null; }
		// Presence toggles only on a change of state: true on an absent virtualSn stores 0, and
		// false on a present one clears it.
		set { if (value == (_virtualSn == null)) _virtualSn = value ? this.virtualSn : (int?)null; }
	}
	private bool ShouldSerializevirtualSn() { return virtualSnSpecified; }
	private void ResetvirtualSn() { virtualSnSpecified = false; }
	
	private DVector2 _pos = null;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public DVector2 pos
	{
		get { return _pos; }
		set { _pos = value; }
	}
	
	
	public DVector2 getPos() {
		return _pos;
	}
	public void setPos(DVector2 value) {
		_pos = value;
	}
	/// <summary>
	/// Field number 3 follows pos at 2, and these numbers, not the names, identify members on the
	/// wire.
	/// </summary>
	private long? _createId;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"createId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long createId
	{
		get { return _createId ?? default(long); }
		set { _createId = value; }
	}
	public long getCreateId() {
		return _createId ?? default(long);
	}
	public void setCreateId(long value) {
		_createId = value;
	}
	/// <summary>
	///  Gets or sets whether the "createId" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool createIdSpecified
	{
		get { return _createId != null; }
		// Works like virtualSnSpecified, storing 0L when switched on for an absent createId.
		set { if (value == (_createId == null)) _createId = value ? this.createId : (long?)null; }
	}
	private bool ShouldSerializecreateId() { return createIdSpecified; }
	private void ResetcreateId() { createIdSpecified = false; }
	
}
}
