/*
 * Holds one companion's state as a protobuf-net message and merges partial updates into it. Apart
 * from the posEnd list, every field has a nullable backing value, so the object can tell a value
 * sent as 0 from one not sent. Each public property reads 0 or false when its value is absent, and
 * the matching Specified property reports and toggles presence. UpdateDStageCompanion copies only
 * the fields that a received instance marks as present, so an existing object is refreshed in
 * place without losing values the update left out.
 */
using UnityEngine;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace msg {
/// <summary>
/// 全局队友信息
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DStageCompanion")]
public class DStageCompanion : global::Utils.msg_base
{
	public DStageCompanion() {}
	
	/// <summary>
	/// Merges target into this instance field by field, and target must not be null. A field absent
	/// from target leaves the current value untouched, so this method can never turn a field back
	/// to absent; use its Specified property for that. Example: with current level 5 and hpCur 80,
	/// a target carrying only hpCur 60 gives level 5 and hpCur 60.
	/// </summary>
	public void UpdateDStageCompanion(DStageCompanion target)
	{
		// An empty list in target counts as no path sent, so the old posEnd is kept. A non-empty
		// list replaces the old points entirely and is not appended to them.
		if (target.posEnd.Count > 0)
		{
			// Cleared first so the result holds only target's points, in target's order.
			_posEnd.Clear();
			for (int i = 0; i < target.posEnd.Count; i++)
				_posEnd.Add(target.posEnd[i]);
		}
		if (target.levelSpecified)
		{
			_level = target.level;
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
		if (target.faceSpecified)
		{
			_face = target.face;
		}
		if (target.atkSpeedSpecified)
		{
			_atkSpeed = target.atkSpeed;
		}
		if (target.canMoveSpecified)
		{
			_canMove = target.canMove;
		}
		if (target.canCastSkillSpecified)
		{
			_canCastSkill = target.canCastSkill;
		}
		if (target.combatSpecified)
		{
			_combat = target.combat;
		}
		if (target.snSpecified)
		{
			_sn = target.sn;
		}
		if (target.SummonHumanIdSpecified)
		{
			_SummonHumanId = target.SummonHumanId;
		}
	}
	
	    /// <summary>
	    /// Readonly and exposed without a setter, so one list instance lasts as long as the object.
	    /// Its contents change only through Clear and Add, here or by any caller holding the posEnd
	    /// reference.
	    /// </summary>
	    private readonly global::System.Collections.Generic.List<DVector3> _posEnd = new global::System.Collections.Generic.List<DVector3>();
	/// <summary>
	/// Tag 1 is this field's identity on the wire; every tag in the class must stay unique and
	/// unchanged so peers using the same contract can still read it.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<DVector3> posEnd
	{
		get { return _posEnd; }
	}
  
	/// <summary>
	/// Nullable so that null means not present; every optional field below repeats this pattern.
	/// </summary>
	private int? _level;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int level
	{
		// Reads 0 when absent, so this getter alone cannot tell absence from a real 0; check
		// levelSpecified for that. Assigning any value, including 0, marks the field present.
		get { return _level ?? default(int); }
		set { _level = value; }
	}
	/// <summary>
	/// Gives the same result as the level getter, and setLevel likewise marks the field present.
	/// </summary>
	public int getLevel()
	{
		return _level ?? default(int);
	}
	public void setLevel(int value)
	{
		_level = value;
	}

	/// <summary>
	/// Excluded from XML serialization and hidden from property grids; it only exposes whether
	/// _level holds a value.
	/// </summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool levelSpecified
	{
		get { return _level != null; }
		// Acts only when the requested state differs from the current one. Setting true on an
		// absent field stores the getter's fallback, so _level becomes 0; setting false drops the
		// value to null; setting true when a value exists keeps it, so 42 stays 42.
		set { if (value == (_level == null)) _level = value ? level : (int?)null; }
	}
	/// <summary>
	/// Serializers that follow the ShouldSerialize naming convention, such as protobuf-net, use
	/// this to leave an absent level out of the output.
	/// </summary>
	private bool ShouldSerializelevel() { return levelSpecified; }
	/// <summary>
	/// Returns level to the absent state, the same as setting levelSpecified to false.
	/// </summary>
	private void Resetlevel() { levelSpecified = false; }
	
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
	/// Stored as a nullable double rather than an int, and its getter falls back to 0.0 when
	/// absent.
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
		set { if (value == (_speed == null)) _speed = value ? speed : (double?)null; }
	}
	private bool ShouldSerializespeed() { return speedSpecified; }
	private void Resetspeed() { speedSpecified = false; }
	
	private int? _face;
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"face", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int face
	{
		get { return _face ?? default(int); }
		set { _face = value; }
	}
	public int getFace()
	{
		return _face ?? default(int);
	}
	public void setFace(int value)
	{
		_face = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool faceSpecified
	{
		get { return _face != null; }
		set { if (value == (_face == null)) _face = value ? face : (int?)null; }
	}
	private bool ShouldSerializeface() { return faceSpecified; }
	private void Resetface() { faceSpecified = false; }
	
	private int? _atkSpeed;
	[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"atkSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int atkSpeed
	{
		get { return _atkSpeed ?? default(int); }
		set { _atkSpeed = value; }
	}
	public int getAtkSpeed()
	{
		return _atkSpeed ?? default(int);
	}
	public void setAtkSpeed(int value)
	{
		_atkSpeed = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool atkSpeedSpecified
	{
		get { return _atkSpeed != null; }
		set { if (value == (_atkSpeed == null)) _atkSpeed = value ? atkSpeed : (int?)null; }
	}
	private bool ShouldSerializeatkSpeed() { return atkSpeedSpecified; }
	private void ResetatkSpeed() { atkSpeedSpecified = false; }
	
	/// <summary>
	/// Flags use bool? so that false and not sent stay distinct. canMove reads false in both cases,
	/// so only canMoveSpecified tells them apart.
	/// </summary>
	private bool? _canMove;
	[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"canMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool canMove
	{
		get { return _canMove ?? default(bool); }
		set { _canMove = value; }
	}
	public bool getCanMove()
	{
		return _canMove ?? default(bool);
	}
	public void setCanMove(bool value)
	{
		_canMove = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool canMoveSpecified
	{
		get { return _canMove != null; }
		set { if (value == (_canMove == null)) _canMove = value ? canMove : (bool?)null; }
	}
	private bool ShouldSerializecanMove() { return canMoveSpecified; }
	private void ResetcanMove() { canMoveSpecified = false; }
	
	private bool? _canCastSkill;
	[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"canCastSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool canCastSkill
	{
		get { return _canCastSkill ?? default(bool); }
		set { _canCastSkill = value; }
	}
	public bool getCanCastSkill()
	{
		return _canCastSkill ?? default(bool);
	}
	public void setCanCastSkill(bool value)
	{
		_canCastSkill = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool canCastSkillSpecified
	{
		get { return _canCastSkill != null; }
		set { if (value == (_canCastSkill == null)) _canCastSkill = value ? canCastSkill : (bool?)null; }
	}
	private bool ShouldSerializecanCastSkill() { return canCastSkillSpecified; }
	private void ResetcanCastSkill() { canCastSkillSpecified = false; }
	
	private int? _combat;
	[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int combat
	{
		get { return _combat ?? default(int); }
		set { _combat = value; }
	}
	public int getCombat()
	{
		return _combat ?? default(int);
	}
	public void setCombat(int value)
	{
		_combat = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool combatSpecified
	{
		get { return _combat != null; }
		set { if (value == (_combat == null)) _combat = value ? combat : (int?)null; }
	}
	private bool ShouldSerializecombat() { return combatSpecified; }
	private void Resetcombat() { combatSpecified = false; }
	
	private int? _sn;
	[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		set { if (value == (_sn == null)) _sn = value ? sn : (int?)null; }
	}
	private bool ShouldSerializesn() { return snSpecified; }
	private void Resetsn() { snSpecified = false; }
	
	/// <summary>
	/// The one 64-bit field in this class; it reads 0 when absent, and its Specified setter follows
	/// the same rules as level's.
	/// </summary>
	private long? _SummonHumanId;
	[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"SummonHumanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long SummonHumanId
	{
		get { return _SummonHumanId ?? default(long); }
		set { _SummonHumanId = value; }
	}
	public long getSummonHumanId()
	{
		return _SummonHumanId ?? default(long);
	}
	public void setSummonHumanId(long value)
	{
		_SummonHumanId = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool SummonHumanIdSpecified
	{
		get { return _SummonHumanId != null; }
		// Setting true on an absent id stores 0, and setting false clears it to null.
		set { if (value == (_SummonHumanId == null)) _SummonHumanId = value ? SummonHumanId : (long?)null; }
	}
	/// <summary>
	/// Like the other ShouldSerialize methods here, this ties output to presence, so a deliberately
	/// sent 0 is still written while an absent id is skipped.
	/// </summary>
	private bool ShouldSerializeSummonHumanId() { return SummonHumanIdSpecified; }
	private void ResetSummonHumanId() { SummonHumanIdSpecified = false; }
	
}
}
