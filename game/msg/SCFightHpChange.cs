/*
 * A protobuf message with nine fields. id, effect, hpLost, hpChange, hpCur and hpMax are required
 * and held in plain fields, while casterId, skillSn and effectSn are optional and held in
 * nullables. Required fields are always serialized, and each optional one is written only while
 * its Specified flag is true, which the private ShouldSerialize hooks report to protobuf-net. The
 * getters map an unset optional field to 0. UpdateSCFightHpChange merges a second instance,
 * overwriting required values and copying optional ones only when present.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFightHpChange")]
  public class SCFightHpChange : global::Utils.msg_base
  {
    private long _id = default(long);
    /// <summary>
    /// Nullable so that a missing casterId is told apart from an id of 0; casterIdSpecified is this
    /// null check.
    /// </summary>
    private long? _casterId = default(long?);
    private int _effect = default(int);
    private bool _hpLost = default(bool);
    private int _hpChange = default(int);
    private int _hpCur = default(int);
    private int _hpMax = default(int);
    private int? _skillSn = default(int?);
    private int? _effectSn = default(int?);
    public SCFightHpChange() {}
    /// <summary>
    /// A mixed merge: the six required fields always take target's values, while casterId, skillSn
    /// and effectSn change only when target has them set. For example, merging target {id=7,
    /// hpCur=40, skillSn unset} into this {id=7, hpCur=90, skillSn=3} gives hpCur=40 and keeps
    /// skillSn=3. A null target throws.
    /// </summary>
    public void UpdateSCFightHpChange(SCFightHpChange target) {
      this._id = target.id;
      if(target.casterIdSpecified)
        this._casterId = target.casterId;
      this._effect = target.effect;
      this._hpLost = target.hpLost;
      this._hpChange = target.hpChange;
      this._hpCur = target.hpCur;
      this._hpMax = target.hpMax;
      if(target.skillSnSpecified)
        this._skillSn = target.skillSn;
      if(target.effectSnSpecified)
        this._effectSn = target.effectSn;
    }
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    public long getId() {
      return this._id;
    }
    public void setId(long value) {
      this._id = value;
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"casterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long casterId
    {
      // Returns 0 when unset, so a caller that must know whether a caster was sent has to check
      // casterIdSpecified.
      get { return _casterId ?? default(long); }
      set { _casterId = value; }
    }
    public long getCasterId() {
      return this._casterId ?? default(long);
    }
    public void setCasterId(long value) {
      this._casterId = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'casterId' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool casterIdSpecified
    {
      get { return this._casterId != null; }
      set
      {
        // Acts only when the requested state differs: true on an unset casterId stores 0 and makes
        // it serializable, and false nulls it. Repeating the current state is a no-op.
        if (value == (this._casterId == null))
          this._casterId = value ? this.casterId : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net consults this hook before writing tag 2, so an unset casterId is left out of
    /// the payload.
    /// </summary>
    private bool ShouldSerializecasterId() { return this.casterIdSpecified; }
    private void ResetcasterId() { this.casterIdSpecified = false; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int effect
    {
      get { return _effect; }
      set { _effect = value; }
    }
    public int getEffect() {
      return this._effect;
    }
    public void setEffect(int value) {
      this._effect = value;
    }
    /// <summary>
    /// A bool with DataFormat.Default is written as a varint of 0 or 1; because the field is
    /// required, false is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"hpLost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool hpLost
    {
      get { return _hpLost; }
      set { _hpLost = value; }
    }
    public bool getHpLost() {
      return this._hpLost;
    }
    public void setHpLost(bool value) {
      this._hpLost = value;
    }
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative hpChange occupies ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"hpChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hpChange
    {
      get { return _hpChange; }
      set { _hpChange = value; }
    }
    public int getHpChange() {
      return this._hpChange;
    }
    public void setHpChange(int value) {
      this._hpChange = value;
    }
    /// <summary>
    /// No code ties hpCur to hpMax or hpChange; the message carries whatever values are set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"hpCur", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hpCur
    {
      get { return _hpCur; }
      set { _hpCur = value; }
    }
    public int getHpCur() {
      return this._hpCur;
    }
    public void setHpCur(int value) {
      this._hpCur = value;
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"hpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hpMax
    {
      get { return _hpMax; }
      set { _hpMax = value; }
    }
    public int getHpMax() {
      return this._hpMax;
    }
    public void setHpMax(int value) {
      this._hpMax = value;
    }
    /// <summary>
    /// Tags 8 and 9 are optional and follow casterId's nullable pattern; setting 0 through the
    /// setter still marks them present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"skillSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillSn
    {
      get { return _skillSn ?? default(int); }
      set { _skillSn = value; }
    }
    public int getSkillSn() {
      return this._skillSn ?? default(int);
    }
    public void setSkillSn(int value) {
      this._skillSn = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'skillSn' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skillSnSpecified
    {
      get { return this._skillSn != null; }
      set
      {
        if (value == (this._skillSn == null))
          this._skillSn = value ? this.skillSn : (int?)null;
      }
    }
    private bool ShouldSerializeskillSn() { return this.skillSnSpecified; }
    private void ResetskillSn() { this.skillSnSpecified = false; }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"effectSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int effectSn
    {
      get { return _effectSn ?? default(int); }
      set { _effectSn = value; }
    }
    public int getEffectSn() {
      return this._effectSn ?? default(int);
    }
    public void setEffectSn(int value) {
      this._effectSn = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'effectSn' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool effectSnSpecified
    {
      get { return this._effectSn != null; }
      set
      {
        if (value == (this._effectSn == null))
          this._effectSn = value ? this.effectSn : (int?)null;
      }
    }
    private bool ShouldSerializeeffectSn() { return this.effectSnSpecified; }
    private void ReseteffectSn() { this.effectSnSpecified = false; }
    /// <summary>
    /// Returns the MsgDef constant for this type, overriding msg_base's member.
    /// </summary>
    public override int _msgid()
    {
      return MsgDef.SCFightHpChange;
    }
  }
}
