/*
 * Defines a protobuf-net message for one stage unit: three required integers, then optional level,
 * battle position, a nested DUnitProp, a skill string, fight type, battle skill and a 64-bit
 * humanId. Each optional scalar lives in a nullable backing field, so a value that was never set
 * can be told apart from zero. The public getters hide that difference by returning the type
 * default. The matching Specified, ShouldSerialize and Reset members expose it to the serializer.
 * UpdateDStageChongWu merges another instance into this one in place, so a held object can be
 * patched from a partial message.
 */
namespace msg {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DStageChongWu")]
  public class DStageChongWu : Utils.msg_base {

    public DStageChongWu() {
    }
    
    /// <summary>
    /// Non-nullable because field 1 is required; its zero default is written even if sn was never
    /// assigned.
    /// </summary>
    private int _sn;
    /// <summary>
    /// Merges target into this instance, and target must be non-null or the first read throws. The
    /// three required ints are overwritten unconditionally. Each optional field is copied only when
    /// target's backing field holds a value, so absent fields never erase existing ones. Example:
    /// if this.level is 7 and target's level is unset, the result stays 7; if target's level is set
    /// to 3, the result is 3.
    /// </summary>
    public void UpdateDStageChongWu(DStageChongWu target) {
      this._sn = target.sn;
      this._hpCur = target.hpCur;
      this._hpMax = target.hpMax;
      // Reads the private nullable field rather than the level property, because the property
      // returns 0 when unset and could not tell absent from zero.
      if(target._level != null){
        this._level = (int)target.level;
      }
      if(target._battlePosition != null){
        this._battlePosition = (int)target.battlePosition;
      }
      // prop is merged, not replaced: a missing local DUnitProp is created first and then updated
      // from target's, so this instance never takes over target's prop reference.
      if(target.prop != null){
        if(this._prop == null)        { this._prop = new DUnitProp(); }
        this._prop.UpdateDUnitProp(target.prop);
      }
      // Once _skill is non-null the skill getter returns it unchanged, so an explicitly empty
      // string from target is copied as well.
      if(target._skill != null){
        this._skill = target.skill;
      }
      if(target._fightType != null){
        this._fightType = (int)target.fightType;
      }
      if(target._battleSkill != null){
        this._battleSkill = (int)target.battleSkill;
      }
      // The 64-bit humanId follows the same rule and is copied only when target has it set.
      if(target._humanId != null){
        this._humanId = (long)target.humanId;
      }
    }
    /// <summary>
    /// Tag 1 is marked IsRequired, so protobuf-net always writes sn, zero included; TwosComplement
    /// encodes it as a plain varint, where a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sn
    {
      get { return _sn; }
      set { _sn = value; }
    }
    /// <summary>
    /// The getX/setX pairs throughout are plain aliases of the properties and add no checks.
    /// </summary>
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
    
    /// <summary>
    /// Nullable so that an absent level stays distinct from 0; null means field 4 is left out on
    /// write.
    /// </summary>
    private int? _level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      // Returns 0 when unset; callers that need to know whether level was sent must check
      // levelSpecified.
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
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified {
      get { return _level != null; }
      set {
        // Acts only when the requested state differs from the current one. Setting true on an
        // unset level stores the getter's default, so _level becomes 0, and setting false clears
        // it to null. Example: with _level at 5, assigning true leaves 5 untouched.
        if (value == (_level == null))
          _level = value ? level : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializelevel and Resetlevel by name: the first skips field 4 when
    /// it is unset, and the second clears it.
    /// </summary>
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }
    
    private int? _battlePosition;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battlePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battlePosition
    {
      get { return _battlePosition ?? default(int); }
      set { _battlePosition = value; }
    }
    public int getBattlePosition()
    {
      return _battlePosition ?? default(int);
    }
    public void setBattlePosition(int value)
    {
      _battlePosition = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battlePositionSpecified {
      get { return _battlePosition != null; }
      set {
        if (value == (_battlePosition == null))
          _battlePosition = value ? battlePosition : (int?)null;
      }
    }
    private bool ShouldSerializebattlePosition() { return battlePositionSpecified; }
    private void ResetbattlePosition() { battlePositionSpecified = false; }
    
    /// <summary>
    /// Nested message that stays null until it is assigned or merged; DefaultValue(null) marks null
    /// as its no-value state.
    /// </summary>
    private DUnitProp _prop;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DUnitProp prop
    {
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
    
    private string _skill;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string skill
    {
      // The getter turns null into an empty string, so skill reads "" both when unset and when
      // sent empty; skillSpecified separates the two cases.
      get { return _skill ?? string.Empty; }
      set { _skill = value; }
    }
    public string getSkill()
    {
      return _skill ?? string.Empty;
    }
    public void setSkill(string value)
    {
      _skill = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skillSpecified {
      get { return _skill != null; }
      set {
        // Setting skillSpecified to true on an unset skill stores an empty string, so field 7 is
        // then written as a zero-length string.
        if (value == (_skill == null))
          _skill = value ? skill : (string)null;
      }
    }
    private bool ShouldSerializeskill() { return skillSpecified; }
    private void Resetskill() { skillSpecified = false; }
    
    private int? _fightType;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fightType
    {
      get { return _fightType ?? default(int); }
      set { _fightType = value; }
    }
    public int getFightType()
    {
      return _fightType ?? default(int);
    }
    public void setFightType(int value)
    {
      _fightType = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fightTypeSpecified {
      get { return _fightType != null; }
      set {
        if (value == (_fightType == null))
          _fightType = value ? fightType : (int?)null;
      }
    }
    private bool ShouldSerializefightType() { return fightTypeSpecified; }
    private void ResetfightType() { fightTypeSpecified = false; }
    
    private int? _battleSkill;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"battleSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battleSkill
    {
      get { return _battleSkill ?? default(int); }
      set { _battleSkill = value; }
    }
    public int getBattleSkill()
    {
      return _battleSkill ?? default(int);
    }
    public void setBattleSkill(int value)
    {
      _battleSkill = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleSkillSpecified {
      get { return _battleSkill != null; }
      set {
        if (value == (_battleSkill == null))
          _battleSkill = value ? battleSkill : (int?)null;
      }
    }
    private bool ShouldSerializebattleSkill() { return battleSkillSpecified; }
    private void ResetbattleSkill() { battleSkillSpecified = false; }
    
    /// <summary>
    /// Like the other optional scalars, the owner id reads 0 when absent.
    /// </summary>
    private long? _humanId;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long humanId
    {
      get { return _humanId ?? default(long); }
      set { _humanId = value; }
    }
    public long getHumanId()
    {
      return _humanId ?? default(long);
    }
    public void setHumanId(long value)
    {
      _humanId = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool humanIdSpecified {
      get { return _humanId != null; }
      set {
        if (value == (_humanId == null))
          _humanId = value ? humanId : (long?)null;
      }
    }
    private bool ShouldSerializehumanId() { return humanIdSpecified; }
    private void ResethumanId() { humanIdSpecified = false; }
    
  }
}
