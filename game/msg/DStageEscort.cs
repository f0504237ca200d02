/*
 * Holds one escort target's state as a protobuf-net message and merges sparse updates into it.
 * Apart from the posEnd list, every field is optional: it has a nullable backing value, reads as 0
 * when absent, and is paired with a Specified flag that reports and toggles presence.
 * UpdateDStageEscort copies only what the source marks present, and it replaces posEnd only when
 * the source sends points, so a refresh keeps every value the update omitted.
 */
using UnityEngine;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace msg {
/// <summary>
/// 全局护送对象信息
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DStageEscort")]
public class DStageEscort : global::Utils.msg_base
{
	public DStageEscort() {}
	
	/// <summary>
	/// target must not be null. Example: with current sn 7 and speed 2.5, a target carrying only
	/// speed 3.0 and an empty posEnd gives sn 7, speed 3.0 and an unchanged path.
	/// </summary>
	public void UpdateDStageEscort(DStageEscort target)
	{
		// A non-empty list replaces the old points wholesale, in target's order. An empty one
		// leaves them alone, so this method can never empty posEnd.
		if (target.posEnd.Count > 0)
		{
			_posEnd.Clear();
			for (int i = 0; i < target.posEnd.Count; i++)
				_posEnd.Add(target.posEnd[i]);
		}
		// Here sn is optional and copied only when present, unlike the destroyable and transfer
		// messages, where sn is required and always copied.
		if (target.snSpecified)
		{
			_sn = target.sn;
		}
		if (target.hpCurSpecified)
		{
			_hpCur = target.hpCur;
		}
		if (target.hpMaxSpecified)
		{
			_hpMax = target.hpMax;
		}
		if (target.collisionRadiusSpecified)
		{
			_collisionRadius = target.collisionRadius;
		}
		if (target.speedSpecified)
		{
			_speed = target.speed;
		}
		if (target.createIdSpecified)
		{
			_createId = target.createId;
		}
	}
	
	    /// <summary>
	    /// A fixed list instance with no setter, so callers holding the posEnd reference see every
	    /// change made here.
	    /// </summary>
	    private readonly global::System.Collections.Generic.List<DVector3> _posEnd = new global::System.Collections.Generic.List<DVector3>();
	[global::ProtoBuf.ProtoMember(1, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<DVector3> posEnd
	{
		get { return _posEnd; }
	}
  
	private int? _sn;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int sn
	{
		get { return _sn ?? default(int); }
		set { _sn = value; }
	}
	public int getSn()
	{
		return _sn ?? default(int);
	}
	public void setSn(int value)
	{
		_sn = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool snSpecified
	{
		get { return _sn != null; }
		// Acts only on a change of state: true from absent stores 0, false from present stores
		// null, and repeating the current state does nothing.
		set { if (value == (_sn == null)) _sn = value ? sn : (int?)null; }
	}
	/// <summary>
	/// Lets serializers that honor the ShouldSerialize naming convention skip sn when it is absent.
	/// </summary>
	private bool ShouldSerializesn() { return snSpecified; }
	private void Resetsn() { snSpecified = false; }
	
	private int? _hpCur;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hpCur", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int hpCur
	{
		get { return _hpCur ?? default(int); }
		set { _hpCur = value; }
	}
	public int getHpCur()
	{
		return _hpCur ?? default(int);
	}
	public void setHpCur(int value)
	{
		_hpCur = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool hpCurSpecified
	{
		get { return _hpCur != null; }
		set { if (value == (_hpCur == null)) _hpCur = value ? hpCur : (int?)null; }
	}
	private bool ShouldSerializehpCur() { return hpCurSpecified; }
	private void ResethpCur() { hpCurSpecified = false; }
	
	private int? _hpMax;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int hpMax
	{
		get { return _hpMax ?? default(int); }
		set { _hpMax = value; }
	}
	public int getHpMax()
	{
		return _hpMax ?? default(int);
	}
	public void setHpMax(int value)
	{
		_hpMax = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool hpMaxSpecified
	{
		get { return _hpMax != null; }
		set { if (value == (_hpMax == null)) _hpMax = value ? hpMax : (int?)null; }
	}
	private bool ShouldSerializehpMax() { return hpMaxSpecified; }
	private void ResethpMax() { hpMaxSpecified = false; }
	
	private int? _collisionRadius;
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"collisionRadius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int collisionRadius
	{
		get { return _collisionRadius ?? default(int); }
		set { _collisionRadius = value; }
	}
	public int getCollisionRadius()
	{
		return _collisionRadius ?? default(int);
	}
	public void setCollisionRadius(int value)
	{
		_collisionRadius = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool collisionRadiusSpecified
	{
		get { return _collisionRadius != null; }
		set { if (value == (_collisionRadius == null)) _collisionRadius = value ? collisionRadius : (int?)null; }
	}
	private bool ShouldSerializecollisionRadius() { return collisionRadiusSpecified; }
	private void ResetcollisionRadius() { collisionRadiusSpecified = false; }
	
	/// <summary>
	/// The only floating-point field in this class, and it reads 0.0 when absent.
	/// </summary>
	private double? _speed;
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public double speed
	{
		get { return _speed ?? default(double); }
		set { _speed = value; }
	}
	public double getSpeed()
	{
		return _speed ?? default(double);
	}
	public void setSpeed(double value)
	{
		_speed = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool speedSpecified
	{
		get { return _speed != null; }
		// Turning presence on from absent stores 0.0, the getter's fallback value.
		set { if (value == (_speed == null)) _speed = value ? speed : (double?)null; }
	}
	private bool ShouldSerializespeed() { return speedSpecified; }
	private void Resetspeed() { speedSpecified = false; }
	
	private long? _createId;
	/// <summary>
	/// Tag 8 follows tag 6, and this class has no tag 7. Tags identify fields on the wire, so they
	/// must match the ones peers use.
	/// </summary>
	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"createId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long createId
	{
		get { return _createId ?? default(long); }
		set { _createId = value; }
	}
	public long getCreateId()
	{
		return _createId ?? default(long);
	}
	public void setCreateId(long value)
	{
		_createId = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool createIdSpecified
	{
		get { return _createId != null; }
		set { if (value == (_createId == null)) _createId = value ? createId : (long?)null; }
	}
	/// <summary>
	/// Ties serialization of createId to presence, so a deliberately sent 0 is still written.
	/// </summary>
	private bool ShouldSerializecreateId() { return createIdSpecified; }
	private void ResetcreateId() { createIdSpecified = false; }
	
}
}
