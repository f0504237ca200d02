/*
 * Defines a protobuf-net message with a list of DVector3 points, a list of DFashionWatched
 * entries, a nested DUnitProp and many optional scalars of int, long, double, bool, string and
 * EMoveType type. Each optional scalar has a nullable or string backing field in which null means
 * absent. Its property, get/set pair, Specified flag and protobuf-net hooks all read or write that
 * single field. protobuf-net fills an instance while reading and uses the hooks to leave absent
 * fields out while writing. UpdateDStageHuman merges another instance into this one field by
 * field, so this object keeps building up state across updates.
 */
namespace msg
{
  /// <summary>
  /// Only the ProtoMember numbers reach the binary wire. The Name strings here and on each member
  /// label the contract and its fields, so renaming C# members does not change the encoded bytes as
  /// long as the numbers stay the same.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DStageHuman")]
  public class DStageHuman : Utils.msg_base
  {
    /// <summary>
    /// Only the field initialisers run. A fresh instance therefore has each optional scalar unset,
    /// both lists empty and prop null, and serializing it writes no fields at all.
    /// </summary>
    public DStageHuman() {}
    #region update方法
    /// <summary>
    /// target is only read, and none of its fields or lists are changed. Fields are handled in
    /// ascending field-number order, and no step reads a value that another step wrote, so
    /// reordering the blocks would not change the result. Example: this holds level 10 and sex 1,
    /// and target carries only sex 2 and hpCur 0. The result is level 10, sex 2 and hpCur 0.
    /// </summary>
    public void UpdateDStageHuman(DStageHuman target)
    {
      // The update is a partial merge: only fields the newer message actually carries overwrite
      // this one, and the rest keep their current values. A null target throws here because its
      // members are read without a check.
      if (target.posEnd != null && target.posEnd.Count > 0)
      {
        // The list is replaced as a whole, not appended to, so the path always mirrors the latest
        // update. An empty or null list in the update leaves the current path in place, which
        // means an update cannot clear it.
        _posEnd.Clear();
        
        // Count is read again on each pass and elements are appended in the target's order. A
        // three-point update therefore leaves exactly those three points here, however many were
        // held before.
        for (int i=0;i<target.posEnd.Count;i++)
        {
          // Each element is added as it stands. It is not merged with the point previously held at
          // the same index.
          _posEnd.Add(target.posEnd[i]);
        }
      }
      // Each scalar below is copied only when the target's backing field is non-null. A field sent
      // with its default value, such as level 0, still counts as set and overwrites the current
      // value.
      if(target.levelSpecified)
      {
        // Reading target.level gives the real value here, because levelSpecified has just
        // confirmed a non-null backing field, so the getter's fallback of 0 is not what gets
        // copied. The value goes straight into _level rather than through the property.
        _level = target.level;
      }
      if(target.sexSpecified)
      {
        _sex = target.sex;
      }
      if(target.professionSpecified)
      {
        _profession = target.profession;
      }
      if(target.hpCurSpecified)
      {
        // hpCur and hpMax are copied independently, so an update carrying only hpCur is paired
        // with the hpMax already held. This method does not compare the two.
        _hpCur = target.hpCur;
      }
      if(target.hpMaxSpecified)
      {
        _hpMax = target.hpMax;
      }
      if(target.evilSpecified)
      {
        // evil is a bool?, so an update that sends false overwrites a true held here, while an
        // update that leaves evil out keeps true.
        _evil = target.evil;
      }
      if(target.speedSpecified)
      {
        // Any double the target holds is copied, fractional or negative, with no range check.
        _speed = target.speed;
      }
      if(target.teamIdSpecified)
      {
        _teamId = target.teamId;
      }
      if(target.unionIdSpecified)
      {
        _unionId = target.unionId;
      }
      // A unionName sent as an empty string is specified, so it replaces the current name. Only an
      // absent name is skipped.
      if(target.unionNameSpecified)
      {
        _unionName = target.unionName;
      }
      if(target.equipWeapon1Specified)
      {
        _equipWeapon1 = target.equipWeapon1;
      }
      if(target.equipClothesSnSpecified)
      {
        _equipClothesSn = target.equipClothesSn;
      }
      if(target.equipWeaponStrthLevelSpecified)
      {
        _equipWeaponStrthLevel = target.equipWeaponStrthLevel;
      }
      if(target.combatStateSpecified)
      {
        _combatState = target.combatState;
      }
      if(target.titleSnSpecified)
      {
        _titleSn = target.titleSn;
      }
      if(target.combatSpecified)
      {
        _combat = target.combat;
      }
      if(target.canMoveSpecified)
      {
        // canMove and canCastSkill are merged as two separate flags. One can arrive without the
        // other, and the one left out keeps its last value.
        _canMove = target.canMove;
      }
      if(target.canCastSkillSpecified)
      {
        _canCastSkill = target.canCastSkill;
      }
      if(target.seriousInjurySpecified)
      {
        // seriousInjury and siProtectTime are likewise independent, so an update may change either
        // one alone.
        _seriousInjury = target.seriousInjury;
      }
      if(target.siProtectTimeSpecified)
      {
        _siProtectTime = target.siProtectTime;
      }
      if(target.killerIdSpecified)
      {
        // killerId is a long, so an id above int.MaxValue carries over unchanged.
        _killerId = target.killerId;
      }
      if(target.pkStatusSpecified)
      {
        _pkStatus = target.pkStatus;
      }
      if(target.killValueSpecified)
      {
        _killValue = target.killValue;
      }
      if(target.climbingIDSpecified)
      {
        // climbingID and climbedTime are merged separately. An update carrying only one of them
        // leaves it paired with the other's previous value.
        _climbingID = target.climbingID;
      }
      if(target.climbedTimeSpecified)
      {
        _climbedTime = target.climbedTime;
      }
      if(target.sneakAreaSnSpecified)
      {
        _sneakAreaSn = target.sneakAreaSn;
      }
      if(target.typeSpecified)
      {
        // type here is the int member of that name, read through its property. It is not
        // object.GetType.
        _type = target.type;
      }
      // Outfits follow the same replace-if-non-empty rule as posEnd. An update with no outfits
      // keeps the old ones rather than clearing them.
      if (target.fashions != null && target.fashions.Count > 0)
      {
        // The list is cleared in place because _fashions is readonly and the public property
        // exposes the same instance. Callers holding a reference to the list see the new contents.
        _fashions.Clear();
        
        // As in the posEnd loop, entries are appended in the target's order, so an update with two
        // outfits leaves exactly two here.
        for (int i=0;i<target.fashions.Count;i++)
        {
          _fashions.Add(target.fashions[i]);
        }
      }
      if(target.moveTypeSpecified)
      {
        // moveTypeSpecified is true at this point, so the getter returns the stored value and not
        // its RUN_1 fallback. An explicit value is therefore copied as sent.
        _moveType = target.moveType;
      }
      if(target.forceSpecified)
      {
        _force = target.force;
      }
      if(target.rockerRangeSpecified)
      {
        _rockerRange = target.rockerRange;
      }
      if(target.guideChanceSnSpecified)
      {
        _guideChanceSn = target.guideChanceSn;
      }
      if(target.battlePositionSpecified)
      {
        _battlePosition = target.battlePosition;
      }
      // prop has no Specified flag, so a non-null reference is its only signal that it was sent.
      // Its fields are merged through its own update method, not by replacing the reference.
      if(target.prop !=null)
      {
        // The target is created lazily so that the first received prop can be merged into an empty
        // instance. Assigning target.prop directly would share one object between two messages.
        if(_prop == null)
          _prop = new DUnitProp();
        
        // A later update whose prop is null leaves _prop as it is, so once created it stays until
        // the prop setter or setProp replaces it. The rules for merging inside it are those of
        // UpdateDUnitProp.
        _prop.UpdateDUnitProp(target.prop);
      }
      if(target.skillSpecified)
      {
        // skillSpecified is true for an empty string too, so an update carrying an empty skill
        // replaces the text held here with an empty one.
        _skill = target.skill;
      }
      if(target.fightTypeSpecified)
      {
        _fightType = target.fightType;
      }
      if(target.battleSkillSpecified)
      {
        // battleSkill is an int, unlike skill, which is a string. Each has its own flag and its
        // own merge block.
        _battleSkill = target.battleSkill;
      }
    }
    #endregion
    
    /// <summary>
    /// The list is readonly and has no setter, so its identity never changes. During
    /// deserialization protobuf-net adds items into this existing instance, and the merge method
    /// clears it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DVector3> _posEnd = new global::System.Collections.Generic.List<DVector3>();
    /// <summary>
    /// Field 1 is repeated and has no IsRequired flag. Each point is written as its own entry in
    /// list order, and an empty list writes nothing, so an empty path and an absent one look the
    /// same on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DVector3> posEnd
    {
      // The getter returns the live list. Callers that add or remove points through it change what
      // is serialized and what UpdateDStageHuman later replaces.
      get { return _posEnd; }
    }
  
    /// <summary>
    /// The nullable backing field is what records presence. Null means not sent, while any value, 0
    /// included, means sent. The same pattern is used for every optional scalar below.
    /// </summary>
    private int? _level;
    /// <summary>
    /// TwosComplement is the plain varint form. Levels 0 to 127 take one byte, while a negative
    /// level takes ten bytes because it is sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      // An unset level reads as 0, so the getter alone cannot tell "level 0" apart from "not
      // sent". Use levelSpecified for that.
      get { return _level ?? default(int); }
      // Any assignment, 0 included, marks the field present. To make it absent again, set
      // levelSpecified to false or call Resetlevel.
      set { _level = value; }
    }
    /// <summary>
    /// getLevel and setLevel repeat the property's getter and setter, so both styles read and write
    /// the same _level.
    /// </summary>
    public int getLevel()
    {
      return _level ?? default(int);
    }
    public void setLevel(int value) { _level = value; }
    /// <summary>
    /// XmlIgnore keeps this flag out of XmlSerializer output, and Browsable(false) hides it from
    /// property grids, so only level itself appears there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      // This setter changes state only when the requested presence differs from the current one.
      // Setting true on an unset field stores the default, for example null becomes 0. Setting
      // false clears the value to null. Setting true on an already set field keeps its value.
      set { if (value == (_level == null)) _level = value ? level : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention to decide whether to write field 2, so unset
    /// fields are left off the wire.
    /// </summary>
    private bool ShouldSerializelevel() { return levelSpecified; }
    /// <summary>
    /// protobuf-net calls this by naming convention to reset the member. It returns the field to
    /// the unset state rather than to 0.
    /// </summary>
    private void Resetlevel() { levelSpecified = false; }
  
    /// <summary>
    /// sex repeats the level pattern: a nullable field, a property with a 0 fallback, a get/set
    /// pair, a Specified flag and the two protobuf-net hooks. The scalar fields below follow the
    /// same pattern, so only their differences are noted.
    /// </summary>
    private int? _sex;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sex
    {
      get { return _sex ?? default(int); }
      set { _sex = value; }
    }
    public int getSex()
    {
      return _sex ?? default(int);
    }
    /// <summary>
    /// setSex(0) marks sex present, unlike never setting it at all, and a later merge from this
    /// object copies that 0 into the receiving message.
    /// </summary>
    public void setSex(int value) { _sex = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sexSpecified
    {
      get { return _sex != null; }
      // Trace with _sex = 1. Setting sexSpecified to false tests false == false, which holds, so
      // _sex becomes null. Setting it to true tests true == false, which fails, so 1 stays.
      set { if (value == (_sex == null)) _sex = value ? sex : (int?)null; }
    }
    /// <summary>
    /// These hooks must keep the exact member name after the prefix, case included, or protobuf-net
    /// will not match them to sex.
    /// </summary>
    private bool ShouldSerializesex() { return sexSpecified; }
    private void Resetsex() { sexSpecified = false; }
  
    private int? _profession;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int profession
    {
      get { return _profession ?? default(int); }
      set { _profession = value; }
    }
    public int getProfession()
    {
      return _profession ?? default(int);
    }
    /// <summary>
    /// setProfession marks the field present. No int it can be given makes profession absent again.
    /// </summary>
    public void setProfession(int value) { _profession = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool professionSpecified
    {
      get { return _profession != null; }
      set { if (value == (_profession == null)) _profession = value ? profession : (int?)null; }
    }
    private bool ShouldSerializeprofession() { return professionSpecified; }
    private void Resetprofession() { professionSpecified = false; }
  
    /// <summary>
    /// hpCur accepts any int. A value such as -5 is stored and serialized as given and, like any
    /// negative TwosComplement value, takes ten bytes on the wire.
    /// </summary>
    private int? _hpCur;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hpCur", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hpCur
    {
      get { return _hpCur ?? default(int); }
      set { _hpCur = value; }
    }
    public int getHpCur()
    {
      return _hpCur ?? default(int);
    }
    public void setHpCur(int value) { _hpCur = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hpCurSpecified
    {
      get { return _hpCur != null; }
      // With _hpCur null, setting hpCurSpecified to true stores the getter's fallback of 0, so the
      // field is then written as an explicit 0.
      set { if (value == (_hpCur == null)) _hpCur = value ? hpCur : (int?)null; }
    }
    private bool ShouldSerializehpCur() { return hpCurSpecified; }
    private void ResethpCur() { hpCurSpecified = false; }
  
    private int? _hpMax;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hpMax
    {
      // An hpMax that was never sent reads as 0. An integer ratio such as hpCur / hpMax computed
      // from the getters throws DivideByZeroException unless hpMaxSpecified is checked first.
      get { return _hpMax ?? default(int); }
      set { _hpMax = value; }
    }
    public int getHpMax()
    {
      return _hpMax ?? default(int);
    }
    public void setHpMax(int value) { _hpMax = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hpMaxSpecified
    {
      get { return _hpMax != null; }
      set { if (value == (_hpMax == null)) _hpMax = value ? hpMax : (int?)null; }
    }
    private bool ShouldSerializehpMax() { return hpMaxSpecified; }
    private void ResethpMax() { hpMaxSpecified = false; }
  
    /// <summary>
    /// _evil holds three states: null, false and true. On the wire a present value is a single
    /// varint byte, 0 or 1.
    /// </summary>
    private bool? _evil;
    /// <summary>
    /// Field numbers skip 7, 8 and several others. The numbers on the wire must stay as they are,
    /// and existing members must not be renumbered, or older peers will misread the data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"evil", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool evil
    {
      // An unset evil reads as false, which looks the same as an explicit false. Check
      // evilSpecified when the difference matters.
      get { return _evil ?? default(bool); }
      set { _evil = value; }
    }
    public bool getEvil()
    {
      return _evil ?? default(bool);
    }
    /// <summary>
    /// setEvil(false) marks evil present, so it is written as 0 even though the getter showed false
    /// before the call as well.
    /// </summary>
    public void setEvil(bool value) { _evil = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool evilSpecified
    {
      get { return _evil != null; }
      set { if (value == (_evil == null)) _evil = value ? evil : (bool?)null; }
    }
    private bool ShouldSerializeevil() { return evilSpecified; }
    private void Resetevil() { evilSpecified = false; }
  
    /// <summary>
    /// speed and rockerRange are the two double fields. Their getters fall back to 0.0 when the
    /// field is absent.
    /// </summary>
    private double? _speed;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double speed
    {
      get { return _speed ?? default(double); }
      set { _speed = value; }
    }
    public double getSpeed()
    {
      return _speed ?? default(double);
    }
    public void setSpeed(double value) { _speed = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool speedSpecified
    {
      get { return _speed != null; }
      set { if (value == (_speed == null)) _speed = value ? speed : (double?)null; }
    }
    private bool ShouldSerializespeed() { return speedSpecified; }
    private void Resetspeed() { speedSpecified = false; }
  
    /// <summary>
    /// teamId, unionId, killerId and climbedTime use long backing fields, so values above
    /// int.MaxValue, such as 3000000000, round-trip unchanged.
    /// </summary>
    private long? _teamId;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long teamId
    {
      get { return _teamId ?? default(long); }
      set { _teamId = value; }
    }
    public long getTeamId()
    {
      return _teamId ?? default(long);
    }
    public void setTeamId(long value) { _teamId = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool teamIdSpecified
    {
      get { return _teamId != null; }
      set { if (value == (_teamId == null)) _teamId = value ? teamId : (long?)null; }
    }
    private bool ShouldSerializeteamId() { return teamIdSpecified; }
    private void ResetteamId() { teamIdSpecified = false; }
  
    private long? _unionId;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"unionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unionId
    {
      get { return _unionId ?? default(long); }
      set { _unionId = value; }
    }
    public long getUnionId()
    {
      return _unionId ?? default(long);
    }
    public void setUnionId(long value) { _unionId = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unionIdSpecified
    {
      get { return _unionId != null; }
      set { if (value == (_unionId == null)) _unionId = value ? unionId : (long?)null; }
    }
    private bool ShouldSerializeunionId() { return unionIdSpecified; }
    private void ResetunionId() { unionIdSpecified = false; }
  
    /// <summary>
    /// unionName uses a plain string, so null marks it absent without a nullable wrapper.
    /// </summary>
    private string _unionName;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"unionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unionName
    {
      // An unset name reads as an empty string, while unionNameSpecified still reports false. An
      // explicitly empty name reports true.
      get { return _unionName ?? string.Empty; }
      // Assigning null here makes the name absent again and sets unionNameSpecified to false. The
      // value-type setters in this class cannot do that.
      set { _unionName = value; }
    }
    public string getUnionName()
    {
      return _unionName ?? string.Empty;
    }
    /// <summary>
    /// setUnionName(null) has the same effect as assigning null to the property.
    /// </summary>
    public void setUnionName(string value) { _unionName = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unionNameSpecified
    {
      get { return _unionName != null; }
      // Setting this to true on an unset name stores an empty string, because the getter returns
      // an empty string for null.
      set { if (value == (_unionName == null)) _unionName = value ? unionName : (string)null; }
    }
    /// <summary>
    /// Both hooks rely on null. ShouldSerializeunionName writes a present empty name as a
    /// zero-length string, and ResetunionName sets the field back to null.
    /// </summary>
    private bool ShouldSerializeunionName() { return unionNameSpecified; }
    private void ResetunionName() { unionNameSpecified = false; }
  
    private int? _equipWeapon1;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"equipWeapon1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equipWeapon1
    {
      get { return _equipWeapon1 ?? default(int); }
      set { _equipWeapon1 = value; }
    }
    public int getEquipWeapon1()
    {
      return _equipWeapon1 ?? default(int);
    }
    public void setEquipWeapon1(int value) { _equipWeapon1 = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool equipWeapon1Specified
    {
      get { return _equipWeapon1 != null; }
      set { if (value == (_equipWeapon1 == null)) _equipWeapon1 = value ? equipWeapon1 : (int?)null; }
    }
    private bool ShouldSerializeequipWeapon1() { return equipWeapon1Specified; }
    private void ResetequipWeapon1() { equipWeapon1Specified = false; }
  
    private int? _equipClothesSn;
    /// <summary>
    /// Field 16 follows 14 in this class, and no member here uses 15, so data read under that
    /// number has no field to fill.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"equipClothesSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equipClothesSn
    {
      get { return _equipClothesSn ?? default(int); }
      set { _equipClothesSn = value; }
    }
    public int getEquipClothesSn()
    {
      return _equipClothesSn ?? default(int);
    }
    public void setEquipClothesSn(int value) { _equipClothesSn = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool equipClothesSnSpecified
    {
      get { return _equipClothesSn != null; }
      set { if (value == (_equipClothesSn == null)) _equipClothesSn = value ? equipClothesSn : (int?)null; }
    }
    private bool ShouldSerializeequipClothesSn() { return equipClothesSnSpecified; }
    private void ResetequipClothesSn() { equipClothesSnSpecified = false; }
  
    private int? _equipWeaponStrthLevel;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"equipWeaponStrthLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equipWeaponStrthLevel
    {
      get { return _equipWeaponStrthLevel ?? default(int); }
      set { _equipWeaponStrthLevel = value; }
    }
    public int getEquipWeaponStrthLevel()
    {
      return _equipWeaponStrthLevel ?? default(int);
    }
    public void setEquipWeaponStrthLevel(int value) { _equipWeaponStrthLevel = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool equipWeaponStrthLevelSpecified
    {
      get { return _equipWeaponStrthLevel != null; }
      set { if (value == (_equipWeaponStrthLevel == null)) _equipWeaponStrthLevel = value ? equipWeaponStrthLevel : (int?)null; }
    }
    private bool ShouldSerializeequipWeaponStrthLevel() { return equipWeaponStrthLevelSpecified; }
    private void ResetequipWeaponStrthLevel() { equipWeaponStrthLevelSpecified = false; }
  
    /// <summary>
    /// combatState (field 19) and combat (field 23) are separate members with separate flags, so
    /// updating one leaves the other as it was.
    /// </summary>
    private int? _combatState;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"combatState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int combatState
    {
      get { return _combatState ?? default(int); }
      set { _combatState = value; }
    }
    public int getCombatState()
    {
      return _combatState ?? default(int);
    }
    public void setCombatState(int value) { _combatState = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool combatStateSpecified
    {
      get { return _combatState != null; }
      set { if (value == (_combatState == null)) _combatState = value ? combatState : (int?)null; }
    }
    private bool ShouldSerializecombatState() { return combatStateSpecified; }
    private void ResetcombatState() { combatStateSpecified = false; }
  
    private int? _titleSn;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"titleSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int titleSn
    {
      get { return _titleSn ?? default(int); }
      set { _titleSn = value; }
    }
    public int getTitleSn()
    {
      return _titleSn ?? default(int);
    }
    public void setTitleSn(int value) { _titleSn = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool titleSnSpecified
    {
      get { return _titleSn != null; }
      set { if (value == (_titleSn == null)) _titleSn = value ? titleSn : (int?)null; }
    }
    private bool ShouldSerializetitleSn() { return titleSnSpecified; }
    private void ResettitleSn() { titleSnSpecified = false; }
  
    private int? _combat;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int combat
    {
      get { return _combat ?? default(int); }
      set { _combat = value; }
    }
    public int getCombat()
    {
      return _combat ?? default(int);
    }
    public void setCombat(int value) { _combat = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool combatSpecified
    {
      get { return _combat != null; }
      set { if (value == (_combat == null)) _combat = value ? combat : (int?)null; }
    }
    private bool ShouldSerializecombat() { return combatSpecified; }
    private void Resetcombat() { combatSpecified = false; }
  
    /// <summary>
    /// canMove, canCastSkill and seriousInjury are bool? fields like evil. Each getter reports
    /// false when its field is absent.
    /// </summary>
    private bool? _canMove;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"canMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool canMove
    {
      get { return _canMove ?? default(bool); }
      set { _canMove = value; }
    }
    public bool getCanMove()
    {
      return _canMove ?? default(bool);
    }
    public void setCanMove(bool value) { _canMove = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool canMoveSpecified
    {
      get { return _canMove != null; }
      set { if (value == (_canMove == null)) _canMove = value ? canMove : (bool?)null; }
    }
    private bool ShouldSerializecanMove() { return canMoveSpecified; }
    private void ResetcanMove() { canMoveSpecified = false; }
  
    private bool? _canCastSkill;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"canCastSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool canCastSkill
    {
      get { return _canCastSkill ?? default(bool); }
      set { _canCastSkill = value; }
    }
    public bool getCanCastSkill()
    {
      return _canCastSkill ?? default(bool);
    }
    public void setCanCastSkill(bool value) { _canCastSkill = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool canCastSkillSpecified
    {
      get { return _canCastSkill != null; }
      set { if (value == (_canCastSkill == null)) _canCastSkill = value ? canCastSkill : (bool?)null; }
    }
    private bool ShouldSerializecanCastSkill() { return canCastSkillSpecified; }
    private void ResetcanCastSkill() { canCastSkillSpecified = false; }
  
    private bool? _seriousInjury;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"seriousInjury", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool seriousInjury
    {
      get { return _seriousInjury ?? default(bool); }
      set { _seriousInjury = value; }
    }
    public bool getSeriousInjury()
    {
      return _seriousInjury ?? default(bool);
    }
    public void setSeriousInjury(bool value) { _seriousInjury = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool seriousInjurySpecified
    {
      get { return _seriousInjury != null; }
      set { if (value == (_seriousInjury == null)) _seriousInjury = value ? seriousInjury : (bool?)null; }
    }
    private bool ShouldSerializeseriousInjury() { return seriousInjurySpecified; }
    private void ResetseriousInjury() { seriousInjurySpecified = false; }
  
    private int? _siProtectTime;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"siProtectTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int siProtectTime
    {
      get { return _siProtectTime ?? default(int); }
      set { _siProtectTime = value; }
    }
    public int getSiProtectTime()
    {
      return _siProtectTime ?? default(int);
    }
    public void setSiProtectTime(int value) { _siProtectTime = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool siProtectTimeSpecified
    {
      get { return _siProtectTime != null; }
      set { if (value == (_siProtectTime == null)) _siProtectTime = value ? siProtectTime : (int?)null; }
    }
    private bool ShouldSerializesiProtectTime() { return siProtectTimeSpecified; }
    private void ResetsiProtectTime() { siProtectTimeSpecified = false; }
  
    private long? _killerId;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"killerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long killerId
    {
      get { return _killerId ?? default(long); }
      set { _killerId = value; }
    }
    public long getKillerId()
    {
      return _killerId ?? default(long);
    }
    public void setKillerId(long value) { _killerId = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool killerIdSpecified
    {
      get { return _killerId != null; }
      set { if (value == (_killerId == null)) _killerId = value ? killerId : (long?)null; }
    }
    private bool ShouldSerializekillerId() { return killerIdSpecified; }
    private void ResetkillerId() { killerIdSpecified = false; }
  
    private int? _pkStatus;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"pkStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pkStatus
    {
      get { return _pkStatus ?? default(int); }
      set { _pkStatus = value; }
    }
    public int getPkStatus()
    {
      return _pkStatus ?? default(int);
    }
    public void setPkStatus(int value) { _pkStatus = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pkStatusSpecified
    {
      get { return _pkStatus != null; }
      set { if (value == (_pkStatus == null)) _pkStatus = value ? pkStatus : (int?)null; }
    }
    private bool ShouldSerializepkStatus() { return pkStatusSpecified; }
    private void ResetpkStatus() { pkStatusSpecified = false; }
  
    private int? _killValue;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"killValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int killValue
    {
      get { return _killValue ?? default(int); }
      set { _killValue = value; }
    }
    public int getKillValue()
    {
      return _killValue ?? default(int);
    }
    public void setKillValue(int value) { _killValue = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool killValueSpecified
    {
      get { return _killValue != null; }
      set { if (value == (_killValue == null)) _killValue = value ? killValue : (int?)null; }
    }
    private bool ShouldSerializekillValue() { return killValueSpecified; }
    private void ResetkillValue() { killValueSpecified = false; }
  
    private int? _climbingID;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"climbingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int climbingID
    {
      get { return _climbingID ?? default(int); }
      set { _climbingID = value; }
    }
    public int getClimbingID()
    {
      return _climbingID ?? default(int);
    }
    public void setClimbingID(int value) { _climbingID = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool climbingIDSpecified
    {
      get { return _climbingID != null; }
      set { if (value == (_climbingID == null)) _climbingID = value ? climbingID : (int?)null; }
    }
    private bool ShouldSerializeclimbingID() { return climbingIDSpecified; }
    private void ResetclimbingID() { climbingIDSpecified = false; }
  
    private long? _climbedTime;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"climbedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long climbedTime
    {
      get { return _climbedTime ?? default(long); }
      set { _climbedTime = value; }
    }
    public long getClimbedTime()
    {
      return _climbedTime ?? default(long);
    }
    public void setClimbedTime(long value) { _climbedTime = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool climbedTimeSpecified
    {
      get { return _climbedTime != null; }
      set { if (value == (_climbedTime == null)) _climbedTime = value ? climbedTime : (long?)null; }
    }
    private bool ShouldSerializeclimbedTime() { return climbedTimeSpecified; }
    private void ResetclimbedTime() { climbedTimeSpecified = false; }
  
    private int? _sneakAreaSn;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"sneakAreaSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sneakAreaSn
    {
      get { return _sneakAreaSn ?? default(int); }
      set { _sneakAreaSn = value; }
    }
    public int getSneakAreaSn()
    {
      return _sneakAreaSn ?? default(int);
    }
    public void setSneakAreaSn(int value) { _sneakAreaSn = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sneakAreaSnSpecified
    {
      get { return _sneakAreaSn != null; }
      set { if (value == (_sneakAreaSn == null)) _sneakAreaSn = value ? sneakAreaSn : (int?)null; }
    }
    private bool ShouldSerializesneakAreaSn() { return sneakAreaSnSpecified; }
    private void ResetsneakAreaSn() { sneakAreaSnSpecified = false; }
  
    private int? _type;
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    /// <summary>
    /// getType differs from object.GetType only by case. C# names are case sensitive, so this
    /// returns the int field and not the runtime type.
    /// </summary>
    public int getType()
    {
      return _type ?? default(int);
    }
    public void setType(int value) { _type = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set { if (value == (_type == null)) _type = value ? type : (int?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
  
    /// <summary>
    /// The outfit list is getter-only and readonly, like posEnd. Deserialization appends into this
    /// instance, and the merge method replaces its contents in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DFashionWatched> _fashions = new global::System.Collections.Generic.List<DFashionWatched>();
    /// <summary>
    /// Field 40 is repeated like posEnd, so an empty list writes nothing and reads back as empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, Name=@"fashions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DFashionWatched> fashions
    {
      get { return _fashions; }
    }
  
    /// <summary>
    /// moveType is written as the enum's numeric value in varint form.
    /// </summary>
    private EMoveType? _moveType;
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"moveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EMoveType moveType
    {
      // An unset moveType reads as EMoveType.RUN_1, not as the enum's zero value. Code that tests
      // the getter sees RUN_1 until the field is actually sent.
      get { return _moveType ?? EMoveType.RUN_1; }
      set { _moveType = value; }
    }
    public EMoveType getMoveType()
    {
      return _moveType ?? EMoveType.RUN_1;
    }
    /// <summary>
    /// setMoveType(EMoveType.RUN_1) marks the field present even though the getter already returned
    /// RUN_1, so ShouldSerializemoveType then writes it.
    /// </summary>
    public void setMoveType(EMoveType value) { _moveType = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool moveTypeSpecified
    {
      get { return _moveType != null; }
      // Marking moveType specified while it is unset stores RUN_1, because that is what the getter
      // returns for null.
      set { if (value == (_moveType == null)) _moveType = value ? moveType : (EMoveType?)null; }
    }
    /// <summary>
    /// This hook tests the flag and not the value. An absent moveType is therefore not written even
    /// though its getter reports RUN_1, and a reader of the data sees it as unset.
    /// </summary>
    private bool ShouldSerializemoveType() { return moveTypeSpecified; }
    private void ResetmoveType() { moveTypeSpecified = false; }
  
    private int? _force;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int force
    {
      get { return _force ?? default(int); }
      set { _force = value; }
    }
    public int getForce()
    {
      return _force ?? default(int);
    }
    public void setForce(int value) { _force = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool forceSpecified
    {
      get { return _force != null; }
      set { if (value == (_force == null)) _force = value ? force : (int?)null; }
    }
    private bool ShouldSerializeforce() { return forceSpecified; }
    private void Resetforce() { forceSpecified = false; }
  
    private double? _rockerRange;
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"rockerRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double rockerRange
    {
      get { return _rockerRange ?? default(double); }
      set { _rockerRange = value; }
    }
    public double getRockerRange()
    {
      return _rockerRange ?? default(double);
    }
    public void setRockerRange(double value) { _rockerRange = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rockerRangeSpecified
    {
      get { return _rockerRange != null; }
      set { if (value == (_rockerRange == null)) _rockerRange = value ? rockerRange : (double?)null; }
    }
    private bool ShouldSerializerockerRange() { return rockerRangeSpecified; }
    private void ResetrockerRange() { rockerRangeSpecified = false; }
  
    private int? _guideChanceSn;
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"guideChanceSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guideChanceSn
    {
      get { return _guideChanceSn ?? default(int); }
      set { _guideChanceSn = value; }
    }
    public int getGuideChanceSn()
    {
      return _guideChanceSn ?? default(int);
    }
    public void setGuideChanceSn(int value) { _guideChanceSn = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool guideChanceSnSpecified
    {
      get { return _guideChanceSn != null; }
      set { if (value == (_guideChanceSn == null)) _guideChanceSn = value ? guideChanceSn : (int?)null; }
    }
    private bool ShouldSerializeguideChanceSn() { return guideChanceSnSpecified; }
    private void ResetguideChanceSn() { guideChanceSnSpecified = false; }
  
    private int? _battlePosition;
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"battlePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battlePosition
    {
      get { return _battlePosition ?? default(int); }
      set { _battlePosition = value; }
    }
    public int getBattlePosition()
    {
      return _battlePosition ?? default(int);
    }
    public void setBattlePosition(int value) { _battlePosition = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battlePositionSpecified
    {
      get { return _battlePosition != null; }
      set { if (value == (_battlePosition == null)) _battlePosition = value ? battlePosition : (int?)null; }
    }
    private bool ShouldSerializebattlePosition() { return battlePositionSpecified; }
    private void ResetbattlePosition() { battlePositionSpecified = false; }
  
    /// <summary>
    /// prop is a nested message with no Specified pair. A null reference means it was not sent and
    /// is left off the wire.
    /// </summary>
    private DUnitProp _prop;
    /// <summary>
    /// DefaultValue(null) marks null as the member's default value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DUnitProp prop
    {
      get { return _prop; }
      // Assigning here replaces the reference outright, while UpdateDStageHuman merges into the
      // existing object. Code holding the old DUnitProp sees updates only through the merge path.
      set { _prop = value; }
    }
    public DUnitProp getProp()
    {
      return _prop;
    }
    /// <summary>
    /// setProp(null) drops the nested message, so prop is then left off the wire.
    /// </summary>
    public void setProp(DUnitProp value) { _prop = value; }
  
    private string _skill;
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string skill
    {
      // An unset skill reads as an empty string. Use skillSpecified to tell an absent skill from
      // an empty one.
      get { return _skill ?? string.Empty; }
      // As with unionName, assigning null here makes skill absent again.
      set { _skill = value; }
    }
    public string getSkill()
    {
      return _skill ?? string.Empty;
    }
    public void setSkill(string value) { _skill = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skillSpecified
    {
      get { return _skill != null; }
      // Setting this to true on an unset skill stores an empty string, so the field is then
      // written as present but empty.
      set { if (value == (_skill == null)) _skill = value ? skill : (string)null; }
    }
    /// <summary>
    /// An empty but present skill is still written, as a zero-length string.
    /// </summary>
    private bool ShouldSerializeskill() { return skillSpecified; }
    private void Resetskill() { skillSpecified = false; }
  
    private int? _fightType;
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"fightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fightType
    {
      get { return _fightType ?? default(int); }
      set { _fightType = value; }
    }
    public int getFightType()
    {
      return _fightType ?? default(int);
    }
    public void setFightType(int value) { _fightType = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fightTypeSpecified
    {
      get { return _fightType != null; }
      set { if (value == (_fightType == null)) _fightType = value ? fightType : (int?)null; }
    }
    private bool ShouldSerializefightType() { return fightTypeSpecified; }
    private void ResetfightType() { fightTypeSpecified = false; }
  
    private int? _battleSkill;
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"battleSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battleSkill
    {
      get { return _battleSkill ?? default(int); }
      set { _battleSkill = value; }
    }
    public int getBattleSkill()
    {
      return _battleSkill ?? default(int);
    }
    public void setBattleSkill(int value) { _battleSkill = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleSkillSpecified
    {
      get { return _battleSkill != null; }
      set { if (value == (_battleSkill == null)) _battleSkill = value ? battleSkill : (int?)null; }
    }
    /// <summary>
    /// The contract ends at field 49. A new member needs a number that no member here uses,
    /// together with its own merge block in UpdateDStageHuman, or updates will leave it unchanged.
    /// </summary>
    private bool ShouldSerializebattleSkill() { return battleSkillSpecified; }
    private void ResetbattleSkill() { battleSkillSpecified = false; }
  
  }
  
}
