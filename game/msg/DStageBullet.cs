/*
 * Describes a bullet with a serial number, start and target positions, two long identifiers and a
 * float duration, as a protobuf-net contract. The scalar members sit in nullable fields so that
 * absence differs from zero, and each has a Specified flag. The two positions are DVector2
 * references with no flag; a position counts as present when its reference is non-null.
 * UpdateDStageBullet merges another bullet into this one field by field, skips anything the
 * argument lacks, and folds the positions into this object's own DVector2 instances.
 */
using System;
using System.Xml.Serialization;

namespace msg{
/// <summary>
///  场景子弹
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"DStageBullet")]
[Serializable]
public class DStageBullet : global::Utils.msg_base
{
	
	public DStageBullet() {}
	
	/// <summary>
	/// A null target throws NullReferenceException at the first check. Fields that are absent from
	/// target keep their current values.
	/// </summary>
	public void UpdateDStageBullet(DStageBullet target) {
		if(target.bulletSnSpecified)
		{
			_bulletSn = target.bulletSn;
		}
		// Creates an empty vector when this bullet has none, then merges target's vector into it
		// through UpdateDVector2. It does not store target's reference.
		if (target.posStart != null) {
			if (_posStart == null) {
				_posStart = new DVector2();
			}
			_posStart.UpdateDVector2(target.posStart);
		}
		// Uses the same merge as posStart, applied to the target position.
		if (target.posTar != null) {
			if (_posTar == null) {
				_posTar = new DVector2();
			}
			_posTar.UpdateDVector2(target.posTar);
		}
		if(target.fireIdSpecified)
		{
			_fireId = target.fireId;
		}
		if(target.unitTarIDSpecified)
		{
			_unitTarID = target.unitTarID;
		}
		if(target.totalTimeSpecified)
		{
			_totalTime = target.totalTime;
		}
	}
	
	private int? _bulletSn;
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bulletSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int bulletSn
	{
		get { return _bulletSn ?? default(int); }
		set { _bulletSn = value; }
	}
	public int getBulletSn() {
		return _bulletSn ?? default(int);
	}
	public void setBulletSn(int value) {
		_bulletSn = value;
	}
	/// <summary>
	///  Gets or sets whether the "bulletSn" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool bulletSnSpecified
	{
		get { return _bulletSn != null; }
		// Setting true on an absent bulletSn stores 0, and setting false on a present one nulls
		// it. A request that matches the current state is ignored.
		set { if (value == (_bulletSn == null)) _bulletSn = value ? this.bulletSn : (int?)null; }
	}
	private bool ShouldSerializebulletSn() { return bulletSnSpecified; }
	private void ResetbulletSn() { bulletSnSpecified = false; }
	
	/// <summary>
	/// No member of this class uses field number 2, so the position members start at 3.
	/// </summary>
	private DVector2 _posStart = null;
	/// <summary>
	/// DataFormat.Default writes the DVector2 as a nested message, and DefaultValue(null) marks
	/// null as the unset value.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posStart", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public DVector2 posStart
	{
		get { return _posStart; }
		set { _posStart = value; }
	}
	
	
	public DVector2 getPosStart() {
		return _posStart;
	}
	public void setPosStart(DVector2 value) {
		_posStart = value;
	}
	private DVector2 _posTar = null;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posTar", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public DVector2 posTar
	{
		get { return _posTar; }
		set { _posTar = value; }
	}
	
	
	public DVector2 getPosTar() {
		return _posTar;
	}
	public void setPosTar(DVector2 value) {
		_posTar = value;
	}
	/// <summary>
	/// fireId and unitTarID are 64-bit. Their getters return 0L when the value is absent, which a
	/// caller can only tell from a real 0 by checking the Specified flag.
	/// </summary>
	private long? _fireId;
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fireId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long fireId
	{
		get { return _fireId ?? default(long); }
		set { _fireId = value; }
	}
	public long getFireId() {
		return _fireId ?? default(long);
	}
	public void setFireId(long value) {
		_fireId = value;
	}
	/// <summary>
	///  Gets or sets whether the "fireId" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool fireIdSpecified
	{
		get { return _fireId != null; }
		set { if (value == (_fireId == null)) _fireId = value ? this.fireId : (long?)null; }
	}
	private bool ShouldSerializefireId() { return fireIdSpecified; }
	private void ResetfireId() { fireIdSpecified = false; }
	
	private long? _unitTarID;
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"unitTarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long unitTarID
	{
		get { return _unitTarID ?? default(long); }
		set { _unitTarID = value; }
	}
	public long getUnitTarID() {
		return _unitTarID ?? default(long);
	}
	public void setUnitTarID(long value) {
		_unitTarID = value;
	}
	/// <summary>
	///  Gets or sets whether the "unitTarID" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool unitTarIDSpecified
	{
		get { return _unitTarID != null; }
		set { if (value == (_unitTarID == null)) _unitTarID = value ? this.unitTarID : (long?)null; }
	}
	private bool ShouldSerializeunitTarID() { return unitTarIDSpecified; }
	private void ResetunitTarID() { unitTarIDSpecified = false; }
	
	private float? _totalTime;
	/// <summary>
	/// FixedSize stores the float as four bytes on the wire. It is the only member here that is not
	/// encoded as a varint or a nested message.
	/// </summary>
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"totalTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
	public float totalTime
	{
		get { return _totalTime ?? default(float); }
		set { _totalTime = value; }
	}
	public float getTotalTime() {
		return _totalTime ?? default(float);
	}
	public void setTotalTime(float value) {
		_totalTime = value;
	}
	/// <summary>
	///  Gets or sets whether the "totalTime" property is set and should be serialized.
	///</summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool totalTimeSpecified
	{
		get { return _totalTime != null; }
		// As with the other flags, turning presence on for an absent totalTime stores 0f.
		set { if (value == (_totalTime == null)) _totalTime = value ? this.totalTime : (float?)null; }
	}
	private bool ShouldSerializetotalTime() { return totalTimeSpecified; }
	private void ResettotalTime() { totalTimeSpecified = false; }
	
}
}
