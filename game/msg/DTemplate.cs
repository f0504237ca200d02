/*
 * Defines two protobuf-net message classes: a character snapshot and an item cooldown entry. The
 * snapshot has optional scalar fields, a nested property block and an item list, while the
 * cooldown entry has two required integers. Each optional scalar is kept in a nullable backing
 * field, where null means "not sent". The public property and the get/set pair hide this by
 * returning 0 or "", while the Specified flag and the ShouldSerialize/Reset pair expose it to the
 * serializer. The Update methods merge a received message into an existing instance, so a partial
 * update can be applied onto a stored copy.
 */
namespace msg {
using System;
using System.Collections.Generic;
/// <summary>
/// Each optional scalar below repeats one pattern: a nullable backing field, a property that hides
/// null behind a default, a get/set method pair that behaves exactly like the property, a Specified
/// flag, and the ShouldSerialize/Reset hooks.
/// </summary>
[global::System.SerializableAttribute()]
[global::ProtoBuf.ProtoContractAttribute(Name=@"DHumanInfo")]
public class DHumanInfo : global::Utils.msg_base{
	// Optional field, and non null
	private global::System.Nullable<long> _humanId;
	/// <summary>
	/// The tag numbers are the field identifiers on the wire, so renumbering any of them makes this
	/// class unable to read data encoded with the old numbers; TwosComplement writes a plain
	/// varint, so a negative id takes ten bytes.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long humanId {
		get {
			// An unset id and an id explicitly set to 0 both read as 0 here; only humanIdSpecified
			// tells them apart.
			if (_humanId == null) { return 0L; } 
			return _humanId.GetValueOrDefault();
		}
		set { 
			_humanId = value;
		}
	}
	public long getHumanId()
	{
		if (_humanId == null) { return 0L; } 
		return _humanId.GetValueOrDefault();
	}
	/// <summary>
	/// Any call, even with 0, marks the field as specified, so it will be serialized and will
	/// overwrite the receiver in a merge.
	/// </summary>
	public void setHumanId(long value)
	{
		_humanId = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool humanIdSpecified {
		get {
			return _humanId != null;
		}
		set {
			bool hasValue = _humanId != null;
			// Only a change of state does anything: assigning true to a field that is already set
			// keeps its value, and assigning false to an unset field changes nothing.
			if (value != hasValue)
			{
				// Turning the flag on for an unset field stores the getter's default, so when
				// _humanId is null, humanIdSpecified = true leaves _humanId at 0 and a 0 is then
				// written on the wire.
				_humanId = value ? humanId : (long?) null;
			}
		}
	}
	/// <summary>
	/// protobuf-net calls ShouldSerializeX before writing member X and skips the member when it
	/// returns false, so unset fields produce no bytes; ResetX clears the field back to null.
	/// </summary>
	private bool ShouldSerializehumanId() { return humanIdSpecified; }
	private void ResethumanId() { humanIdSpecified = false; }

	// Optional field, and non null
	private string _humanName;
	[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"humanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string humanName {
		get {
			// A null name reads as "", so callers never see null, but an explicitly set "" still
			// counts as specified and is sent.
			if (_humanName == null) { return ""; } 
			return _humanName ?? "";
		}
		set { 
			_humanName = value;
		}
	}
	public string getHumanName()
	{
		if (_humanName == null) { return ""; } 
		return _humanName ?? "";
	}
	public void setHumanName(string value)
	{
		// Passing null here clears the field instead of storing an empty name, so
		// humanNameSpecified becomes false.
		_humanName = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool humanNameSpecified {
		get {
			return _humanName != null;
		}
		set {
			bool hasValue = _humanName != null;
			if (value != hasValue)
			{
				// Enabling the flag on a null name stores "", giving a field that is present but
				// empty.
				_humanName = value ? humanName : (string) null;
			}
		}
	}
	private bool ShouldSerializehumanName() { return humanNameSpecified; }
	private void ResethumanName() { humanNameSpecified = false; }

	// Optional field, and non null
	private global::System.Nullable<int> _level;
	[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int level {
		get {
			if (_level == null) { return 0; } 
			return _level.GetValueOrDefault();
		}
		set { 
			_level = value;
		}
	}
	public int getLevel()
	{
		if (_level == null) { return 0; } 
		return _level.GetValueOrDefault();
	}
	public void setLevel(int value)
	{
		_level = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool levelSpecified {
		get {
			return _level != null;
		}
		set {
			bool hasValue = _level != null;
			if (value != hasValue)
			{
				_level = value ? level : (int?) null;
			}
		}
	}
	private bool ShouldSerializelevel() { return levelSpecified; }
	private void Resetlevel() { levelSpecified = false; }

	// Optional field, and non null
	private string _modelSn;
	[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"modelSn", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string modelSn {
		get {
			if (_modelSn == null) { return ""; } 
			return _modelSn ?? "";
		}
		set { 
			_modelSn = value;
		}
	}
	public string getModelSn()
	{
		if (_modelSn == null) { return ""; } 
		return _modelSn ?? "";
	}
	public void setModelSn(string value)
	{
		_modelSn = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool modelSnSpecified {
		get {
			return _modelSn != null;
		}
		set {
			bool hasValue = _modelSn != null;
			if (value != hasValue)
			{
				_modelSn = value ? modelSn : (string) null;
			}
		}
	}
	private bool ShouldSerializemodelSn() { return modelSnSpecified; }
	private void ResetmodelSn() { modelSnSpecified = false; }

	// Optional field, and non null
	private global::System.Nullable<int> _hpCur;
	[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"hpCur", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int hpCur {
		get {
			if (_hpCur == null) { return 0; } 
			return _hpCur.GetValueOrDefault();
		}
		set { 
			// Each value is stored exactly as given, negatives included; no check here ties hpCur
			// to hpMax.
			_hpCur = value;
		}
	}
	public int getHpCur()
	{
		if (_hpCur == null) { return 0; } 
		return _hpCur.GetValueOrDefault();
	}
	public void setHpCur(int value)
	{
		_hpCur = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool hpCurSpecified {
		get {
			return _hpCur != null;
		}
		set {
			bool hasValue = _hpCur != null;
			if (value != hasValue)
			{
				_hpCur = value ? hpCur : (int?) null;
			}
		}
	}
	private bool ShouldSerializehpCur() { return hpCurSpecified; }
	private void ResethpCur() { hpCurSpecified = false; }

	// Optional field, and non null
	private global::System.Nullable<int> _hpMax;
	[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"hpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int hpMax {
		get {
			if (_hpMax == null) { return 0; } 
			return _hpMax.GetValueOrDefault();
		}
		set { 
			_hpMax = value;
		}
	}
	public int getHpMax()
	{
		if (_hpMax == null) { return 0; } 
		return _hpMax.GetValueOrDefault();
	}
	public void setHpMax(int value)
	{
		_hpMax = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool hpMaxSpecified {
		get {
			return _hpMax != null;
		}
		set {
			bool hasValue = _hpMax != null;
			if (value != hasValue)
			{
				_hpMax = value ? hpMax : (int?) null;
			}
		}
	}
	private bool ShouldSerializehpMax() { return hpMaxSpecified; }
	private void ResethpMax() { hpMaxSpecified = false; }

	// Optional field, and non null
	private string _mapName;
	[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"mapName", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string mapName {
		get {
			if (_mapName == null) { return ""; } 
			return _mapName ?? "";
		}
		set { 
			_mapName = value;
		}
	}
	public string getMapName()
	{
		if (_mapName == null) { return ""; } 
		return _mapName ?? "";
	}
	public void setMapName(string value)
	{
		_mapName = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool mapNameSpecified {
		get {
			return _mapName != null;
		}
		set {
			bool hasValue = _mapName != null;
			if (value != hasValue)
			{
				_mapName = value ? mapName : (string) null;
			}
		}
	}
	private bool ShouldSerializemapName() { return mapNameSpecified; }
	private void ResetmapName() { mapNameSpecified = false; }

	// Optional field, and non null
	private global::System.Nullable<int> _combat;
	/// <summary>
	/// Tags jump from 7 to 11 at this point; each number is fixed per field and must stay as it is
	/// to match encoded data.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int combat {
		get {
			if (_combat == null) { return 0; } 
			return _combat.GetValueOrDefault();
		}
		set { 
			_combat = value;
		}
	}
	public int getCombat()
	{
		if (_combat == null) { return 0; } 
		return _combat.GetValueOrDefault();
	}
	public void setCombat(int value)
	{
		_combat = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool combatSpecified {
		get {
			return _combat != null;
		}
		set {
			bool hasValue = _combat != null;
			if (value != hasValue)
			{
				_combat = value ? combat : (int?) null;
			}
		}
	}
	private bool ShouldSerializecombat() { return combatSpecified; }
	private void Resetcombat() { combatSpecified = false; }

	// Optional field, and non null
	private global::System.Nullable<int> _sn;
	[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int sn {
		get {
			if (_sn == null) { return 0; } 
			return _sn.GetValueOrDefault();
		}
		set { 
			_sn = value;
		}
	}
	public int getSn()
	{
		if (_sn == null) { return 0; } 
		return _sn.GetValueOrDefault();
	}
	public void setSn(int value)
	{
		_sn = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool snSpecified {
		get {
			return _sn != null;
		}
		set {
			bool hasValue = _sn != null;
			if (value != hasValue)
			{
				_sn = value ? sn : (int?) null;
			}
		}
	}
	private bool ShouldSerializesn() { return snSpecified; }
	private void Resetsn() { snSpecified = false; }

	// Optional, but non null field
	private DUnitProp _prop;
	/// <summary>
	/// prop has no Specified flag, so null is its only "absent" marker; the getter returns the held
	/// reference, so changes made through it alter this message.
	/// </summary>
	[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public DUnitProp prop {
		get { return _prop; }
		set { _prop = value; }
	}
	public DUnitProp getProp()
	{
		return _prop;
	}
	public void setProp(DUnitProp value)
	{
		_prop = value;
	}
	// Optional field, and non null
	private global::System.Nullable<int> _weaponIndex;
	[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"weaponIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int weaponIndex {
		get {
			if (_weaponIndex == null) { return 0; } 
			return _weaponIndex.GetValueOrDefault();
		}
		set { 
			_weaponIndex = value;
		}
	}
	public int getWeaponIndex()
	{
		if (_weaponIndex == null) { return 0; } 
		return _weaponIndex.GetValueOrDefault();
	}
	public void setWeaponIndex(int value)
	{
		_weaponIndex = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool weaponIndexSpecified {
		get {
			return _weaponIndex != null;
		}
		set {
			bool hasValue = _weaponIndex != null;
			if (value != hasValue)
			{
				_weaponIndex = value ? weaponIndex : (int?) null;
			}
		}
	}
	private bool ShouldSerializeweaponIndex() { return weaponIndexSpecified; }
	private void ResetweaponIndex() { weaponIndexSpecified = false; }

	// Optional field, and non null
	private global::System.Nullable<int> _profession;
	[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int profession {
		get {
			if (_profession == null) { return 0; } 
			return _profession.GetValueOrDefault();
		}
		set { 
			_profession = value;
		}
	}
	public int getProfession()
	{
		if (_profession == null) { return 0; } 
		return _profession.GetValueOrDefault();
	}
	public void setProfession(int value)
	{
		_profession = value;
	}
	[global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.ComponentModel.Browsable(false)]
	public bool professionSpecified {
		get {
			return _profession != null;
		}
		set {
			bool hasValue = _profession != null;
			if (value != hasValue)
			{
				_profession = value ? profession : (int?) null;
			}
		}
	}
	private bool ShouldSerializeprofession() { return professionSpecified; }
	private void Resetprofession() { professionSpecified = false; }

	/// <summary>
	/// The list is readonly and created here, so equip is never null; protobuf-net fills a get-only
	/// list by adding decoded items to it.
	/// </summary>
	private readonly List<DItem> _equip = new List<DItem>();
	[global::ProtoBuf.ProtoMemberAttribute(27, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public List<DItem> equip
	{
		get { return _equip; }
	}
	
  /// <summary>
  /// 用于合并数据
  /// </summary>
	public void UpdateDHumanInfo(DHumanInfo target) {
	  // Scalars are copied only when target marks them specified, so fields absent from target
	  // keep their current values. For example, a target carrying only hpCur = 50 changes hpCur
	  // and leaves level, name and the rest untouched. A null target throws NullReferenceException
	  // at this first check.
	  if(target.humanIdSpecified)
	  {
		// The specified value itself is stored, so a specified 0 overwrites a nonzero value here.
		this._humanId =  target.humanId;
	  }
	  if(target.humanNameSpecified)
	  {
		this._humanName =  target.humanName;
	  }
	  if(target.levelSpecified)
	  {
		this._level =  target.level;
	  }
	  if(target.modelSnSpecified)
	  {
		this._modelSn =  target.modelSn;
	  }
	  if(target.hpCurSpecified)
	  {
		this._hpCur =  target.hpCur;
	  }
	  if(target.hpMaxSpecified)
	  {
		this._hpMax =  target.hpMax;
	  }
	  if(target.mapNameSpecified)
	  {
		this._mapName =  target.mapName;
	  }
	  if(target.combatSpecified)
	  {
		this._combat =  target.combat;
	  }
	  if(target.snSpecified)
	  {
		this._sn =  target.sn;
	  }
	  if(target.prop!=null)
	  {
		// A missing prop is created first so the nested merge has an instance to fill; an existing
		// prop is merged into rather than replaced, so its fields that target.prop does not carry
		// can survive.
		if(this._prop==null){
		  this._prop =  new DUnitProp();
		};
		// The merge of the nested block is delegated to DUnitProp, so how its fields combine is
		// decided there.
		this._prop.UpdateDUnitProp(target.prop);
	  }
	  if(target.weaponIndexSpecified)
	  {
		this._weaponIndex =  target.weaponIndex;
	  }
	  if(target.professionSpecified)
	  {
		this._profession =  target.profession;
	  }
	  // Equipment is replaced as a whole, not merged item by item, and only when target has at
	  // least one item. With 3 current items and 2 in target, the result is exactly target's 2. An
	  // empty target list leaves the current equipment unchanged, so this merge cannot empty it.
	  if(target.equip.Count>0){
		_equip.Clear();
		int equipCount = target.equip.Count;
		for(int i = 0; i < equipCount;i++)
		{
		  // Elements are added into this object's own list, so the list instance from target is
		  // never shared.
		  _equip.Add(target.equip[i]);
		}
	  }
  }
}

[global::System.SerializableAttribute()]
[global::ProtoBuf.ProtoContractAttribute(Name=@"DItemCD")]
public class DItemCD : global::Utils.msg_base{
  // Required field
  private int _itemSn;
  /// <summary>
  /// IsRequired = true with a plain int backing field gives no unset state: both fields of this
  /// message are always written, and on a fresh instance they are 0.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"itemSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int itemSn
  {
    get { return _itemSn; }
    set { _itemSn = value; }
  }
  public int getItemSn()
  {
    return _itemSn;
  }
  public void setItemSn(int value)
  {
    _itemSn = value;
  }
  // Required field
  private int _cdRemain;
  /// <summary>
  /// cdRemain uses tag 3, and no member of this class declares tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"cdRemain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int cdRemain
  {
    get { return _cdRemain; }
    set { _cdRemain = value; }
  }
  public int getCdRemain()
  {
    return _cdRemain;
  }
  public void setCdRemain(int value)
  {
    _cdRemain = value;
  }
  /// <summary>
  /// 用于合并数据
  /// </summary>
	public void UpdateDItemCD(DItemCD target) {
	// Both fields are copied unconditionally, so this merge fully overwrites the entry with
	// target's values; a null target throws here.
	this._itemSn =  target.itemSn;
	this._cdRemain =  target.cdRemain;
  }
}
}
