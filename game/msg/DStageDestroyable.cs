/*
 * Holds one destroyable stage object's state as a protobuf-net message, mixing required and
 * optional fields. sn, hpCur, hpMax and force are plain ints marked IsRequired, so they always
 * hold a value. level and collisionRadius are nullable, each with a Specified flag that tracks
 * presence. UpdateDStageDestroyable copies the four required fields unconditionally and the two
 * optional ones only when the source has them.
 */
using UnityEngine;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg {
/// <summary>
/// 全局机关物件信息
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DStageDestroyable")]
public class DStageDestroyable : global::Utils.msg_base
{
	public DStageDestroyable() {}
	
	/// <summary>
	/// Unlike the other Update methods, this overwrites sn, hpCur, hpMax and force every time, so
	/// an update carrying hpCur 0 sets hpCur to 0. target must not be null.
	/// </summary>
	public void UpdateDStageDestroyable(DStageDestroyable target)
	{
		_sn = target.sn;
		_hpCur = target.hpCur;
		_hpMax = target.hpMax;
		// Optional fields keep their current value when target lacks them; for example, a current
		// level 3 stays 3 if target's level is absent.
		if (target.levelSpecified)
		{
			_level = target.level;
		}
		if (target.collisionRadiusSpecified)
		{
			_collisionRadius = target.collisionRadius;
		}
		_force = target.force;
	}
	
	/// <summary>
	/// Non-nullable and IsRequired, so there is no Specified flag: the field always counts as
	/// present, and 0 is a real value.
	/// </summary>
	private int _sn;
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int sn
	{
		get { return _sn; }
		set { _sn = value; }
	}
	public int getSn()
	{
		return _sn;
	}
	public void setSn(int value)
	{
		_sn = value;
	}
	
	private int _hpCur;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hpCur", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int hpCur
	{
		get { return _hpCur; }
		set { _hpCur = value; }
	}
	public int getHpCur()
	{
		return _hpCur;
	}
	public void setHpCur(int value)
	{
		_hpCur = value;
	}
	
	private int _hpMax;
	[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int hpMax
	{
		get { return _hpMax; }
		set { _hpMax = value; }
	}
	public int getHpMax()
	{
		return _hpMax;
	}
	public void setHpMax(int value)
	{
		_hpMax = value;
	}
	
	private int? _level;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int level
	{
		get { return _level ?? default(int); }
		set { _level = value; }
	}
	public int getLevel()
	{
		return _level ?? default(int);
	}
	public void setLevel(int value)
	{
		_level = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[Browsable(false)]
	public bool levelSpecified
	{
		get { return _level != null; }
		// Changes state only when asked for the opposite of the current one; turning presence on
		// from absent stores 0.
		set { if (value == (_level == null)) _level = value ? level : (int?)null; }
	}
	private bool ShouldSerializelevel() { return levelSpecified; }
	private void Resetlevel() { levelSpecified = false; }
	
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
	/// Required like sn, and always copied by the update method.
	/// </summary>
	private int _force;
	[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int force
	{
		get { return _force; }
		set { _force = value; }
	}
	public int getForce()
	{
		return _force;
	}
	public void setForce(int value)
	{
		_force = value;
	}
}
}
