/*
 * Describes a point as a protobuf-net contract with a serial number, an optional DVector2
 * position, a scope type with two integer scope parameters, and a creator identifier. Scalar
 * members live in nullable fields, so a member that was never set is told apart from one set to
 * zero. The property, the get/set pair and the Specified flag all work over that one field. The
 * position has no flag and is absent when its reference is null. UpdateDStageDot merges another
 * dot into this one, copying only what the argument carries.
 */
using System;
using System.Xml.Serialization;

namespace msg{
/// <summary>
///  场景点
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"DStageDot")]
[Serializable]
public class DStageDot : global::Utils.msg_base
{
	
	public DStageDot() {}
	
	/// <summary>
	/// Each scope value is copied on its own. A target carrying only scopeParam1 changes that
	/// parameter and keeps this dot's scopeType and scopeParam2. A null target throws
	/// NullReferenceException.
	/// </summary>
	public void UpdateDStageDot(DStageDot target) {
		if(target.dotSnSpecified)
		{
			_dotSn = target.dotSn;
		}
		// Merges into this dot's own vector, creating one first when needed, instead of storing
		// target's reference.
		if (target.pos != null) {
			if (_pos == null) {
				_pos = new DVector2();
			}
			_pos.UpdateDVector2(target.pos);
		}
		if(target.scopeTypeSpecified)
		{
			_scopeType = target.scopeType;
		}
		if(target.scopeParam1Specified)
		{
			_scopeParam1 = target.scopeParam1;
		}
		if(target.scopeParam2Specified)
		{
			_scopeParam2 = target.scopeParam2;
		}
		if(target.createIdSpecified)
		{
			_createId = target.createId;
		}
	}
	
	/// <summary>
	/// Null marks dotSn absent; in that case both dotSn and getDotSn return 0.
	/// </summary>
	private int? _dotSn;
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dotSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int dotSn
	{
		get { return _dotSn ?? default(int); }
		set { _dotSn = value; }
	}
	public int getDotSn() {
		return _dotSn ?? default(int);
	}
	public void setDotSn(int value) {
		_dotSn = value;
	}
	/// <summary>
	///  Gets or sets whether the "dotSn" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool dotSnSpecified
	{
		get { return _dotSn != null; }
		// For example, with _dotSn null, dotSnSpecified = true stores 0. With _dotSn 12,
		// dotSnSpecified = false sets it to null, while dotSnSpecified = true leaves 12 as it is.
		set { if (value == (_dotSn == null)) _dotSn = value ? this.dotSn : (int?)null; }
	}
	/// <summary>
	/// protobuf-net finds this ShouldSerialize method by its name and omits dotSn when it is
	/// absent.
	/// </summary>
	private bool ShouldSerializedotSn() { return dotSnSpecified; }
	private void ResetdotSn() { dotSnSpecified = false; }
	
	/// <summary>
	/// Unlike the scalar members, pos has no Specified flag. Presence is just a non-null reference,
	/// and setPos or the setter may store null to drop it.
	/// </summary>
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
	private int? _scopeType;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scopeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int scopeType
	{
		get { return _scopeType ?? default(int); }
		set { _scopeType = value; }
	}
	public int getScopeType() {
		return _scopeType ?? default(int);
	}
	public void setScopeType(int value) {
		_scopeType = value;
	}
	/// <summary>
	///  Gets or sets whether the "scopeType" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool scopeTypeSpecified
	{
		get { return _scopeType != null; }
		set { if (value == (_scopeType == null)) _scopeType = value ? this.scopeType : (int?)null; }
	}
	private bool ShouldSerializescopeType() { return scopeTypeSpecified; }
	private void ResetscopeType() { scopeTypeSpecified = false; }
	
	/// <summary>
	/// scopeParam1 and scopeParam2 are plain integers encoded as varints. Under TwosComplement a
	/// negative value costs ten bytes.
	/// </summary>
	private int? _scopeParam1;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"scopeParam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int scopeParam1
	{
		get { return _scopeParam1 ?? default(int); }
		set { _scopeParam1 = value; }
	}
	public int getScopeParam1() {
		return _scopeParam1 ?? default(int);
	}
	public void setScopeParam1(int value) {
		_scopeParam1 = value;
	}
	/// <summary>
	///  Gets or sets whether the "scopeParam1" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool scopeParam1Specified
	{
		get { return _scopeParam1 != null; }
		set { if (value == (_scopeParam1 == null)) _scopeParam1 = value ? this.scopeParam1 : (int?)null; }
	}
	private bool ShouldSerializescopeParam1() { return scopeParam1Specified; }
	private void ResetscopeParam1() { scopeParam1Specified = false; }
	
	private int? _scopeParam2;
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"scopeParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int scopeParam2
	{
		get { return _scopeParam2 ?? default(int); }
		set { _scopeParam2 = value; }
	}
	public int getScopeParam2() {
		return _scopeParam2 ?? default(int);
	}
	public void setScopeParam2(int value) {
		_scopeParam2 = value;
	}
	/// <summary>
	///  Gets or sets whether the "scopeParam2" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool scopeParam2Specified
	{
		get { return _scopeParam2 != null; }
		set { if (value == (_scopeParam2 == null)) _scopeParam2 = value ? this.scopeParam2 : (int?)null; }
	}
	private bool ShouldSerializescopeParam2() { return scopeParam2Specified; }
	private void ResetscopeParam2() { scopeParam2Specified = false; }
	
	/// <summary>
	/// createId is the only 64-bit member here, and getCreateId returns 0L when it is absent.
	/// </summary>
	private long? _createId;
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"createId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		// Toggles presence the same way as the other flags, storing 0L when switched on for an
		// absent field.
		set { if (value == (_createId == null)) _createId = value ? this.createId : (long?)null; }
	}
	private bool ShouldSerializecreateId() { return createIdSpecified; }
	private void ResetcreateId() { createIdSpecified = false; }
	
}
}
