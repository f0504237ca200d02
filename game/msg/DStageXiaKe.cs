/*
 * Defines a protobuf-net message for a stage unit with the same layout as DStageChongWu, but
 * without battleSkill or humanId, so it ends at tag 8. It carries required sn, hpCur and hpMax,
 * then optional level, battlePosition, a nested DUnitProp, a skill string and fightType. Optional
 * scalars sit in nullable fields whose getters return 0 or an empty string. The Specified,
 * ShouldSerialize and Reset members let the serializer omit anything never set. UpdateDStageXiaKe
 * patches this instance from another in place.
 */
namespace msg {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DStageXiaKe")]
  public class DStageXiaKe : Utils.msg_base {

    public DStageXiaKe() {
    }
    
    private int _sn;
    /// <summary>
    /// Copies sn, hpCur and hpMax always, and copies each optional field only when target has it
    /// set, so a sparse target never resets values here; a null target throws. Example: if
    /// this.fightType is 2 and target's is unset, it stays 2; if target's battlePosition is set to
    /// 0, it overwrites with 0.
    /// </summary>
    public void UpdateDStageXiaKe(DStageXiaKe target) {
      this._sn = target.sn;
      this._hpCur = target.hpCur;
      this._hpMax = target.hpMax;
      // Checks target's backing fields directly, since the public getters would report an unset
      // field as 0.
      if(target._level != null){
        this._level = (int)target.level;
      }
      if(target._battlePosition != null){
        this._battlePosition = (int)target.battlePosition;
      }
      // A missing local prop is allocated before merging, so after the call prop is non-null
      // whenever target's was.
      if(target.prop != null){
        if(this._prop == null)        { this._prop = new DUnitProp(); }
        this._prop.UpdateDUnitProp(target.prop);
      }
      if(target._skill != null){
        this._skill = target.skill;
      }
      if(target._fightType != null){
        this._fightType = (int)target.fightType;
      }
    }
    /// <summary>
    /// Required tag 1, written on every serialize even when it is 0.
    /// </summary>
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
    
    /// <summary>
    /// A null _level means tag 4 is absent; the level getter masks that as 0.
    /// </summary>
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
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified {
      get { return _level != null; }
      set {
        // Changes state only when it differs: true on a null level stores 0, false on a set level
        // stores null, and anything else does nothing.
        if (value == (_level == null))
          _level = value ? level : (int?)null;
      }
    }
    /// <summary>
    /// Name-matched hooks that protobuf-net calls to decide whether to write level and to clear it.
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
      // Returns "" for an unset skill, so an empty value alone does not show whether tag 7 was
      // present.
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
        if (value == (_skill == null))
          _skill = value ? skill : (string)null;
      }
    }
    private bool ShouldSerializeskill() { return skillSpecified; }
    private void Resetskill() { skillSpecified = false; }
    
    private int? _fightType;
    /// <summary>
    /// Last field of this message; fightType follows the same nullable pattern, reading 0 when
    /// absent.
    /// </summary>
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
    
  }
}
