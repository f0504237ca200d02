/*
 * A protobuf message combining the required castId, skillId and period with the optional tarId,
 * pos and charge. The required ints live in plain fields and are always written. tarId and charge
 * are nullables with Specified flags and ShouldSerialize hooks, and pos is a nested DVector2
 * reference that counts as present whenever it is non-null. UpdateSCFightSkill merges another
 * instance, and _msgid supplies the type's id from MsgDef.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFightSkill")]
  public class SCFightSkill : global::Utils.msg_base
  {
    private long _castId = default(long);
    private int _skillId = default(int);
    private int _period = default(int);
    /// <summary>
    /// Null means tarId was not provided; tarId then reads 0 and tarIdSpecified is false.
    /// </summary>
    private long? _tarId = default(long?);
    private DVector2 _pos = null;
    private int? _charge = default(int?);
    public SCFightSkill() {}
    /// <summary>
    /// Required fields are copied unconditionally, and tarId and charge only when target has them
    /// set. pos is merged into a DVector2 owned by this instance, created if still null, so the two
    /// messages never share a pos object, and a null target.pos keeps the current one.
    /// </summary>
    public void UpdateSCFightSkill(SCFightSkill target) {
      this._castId = target.castId;
      this._skillId = target.skillId;
      this._period = target.period;
      if(target.tarIdSpecified)
        this._tarId = target.tarId;
      if(target.pos != null) {
        if(this._pos == null)
          this._pos = new msg.DVector2();
        this._pos.UpdateDVector2(target.pos);
      }
      if(target.chargeSpecified)
        this._charge = target.charge;
    }
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"castId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long castId
    {
      get { return _castId; }
      set { _castId = value; }
    }
    public long getCastId() {
      return this._castId;
    }
    public void setCastId(long value) {
      this._castId = value;
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillId
    {
      get { return _skillId; }
      set { _skillId = value; }
    }
    public int getSkillId() {
      return this._skillId;
    }
    public void setSkillId(int value) {
      this._skillId = value;
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int period
    {
      get { return _period; }
      set { _period = value; }
    }
    public int getPeriod() {
      return this._period;
    }
    public void setPeriod(int value) {
      this._period = value;
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tarId
    {
      get { return _tarId ?? default(long); }
      set { _tarId = value; }
    }
    public long getTarId() {
      return this._tarId ?? default(long);
    }
    public void setTarId(long value) {
      this._tarId = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'tarId' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tarIdSpecified
    {
      get { return this._tarId != null; }
      set
      {
        // true on an unset tarId stores 0, and false on a set one stores null; a request that
        // matches the current state changes nothing.
        if (value == (this._tarId == null))
          this._tarId = value ? this.tarId : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net uses this hook to omit tag 4 while tarId is unset.
    /// </summary>
    private bool ShouldSerializetarId() { return this.tarIdSpecified; }
    private void ResettarId() { this.tarIdSpecified = false; }
    /// <summary>
    /// An optional nested message with no Specified flag: a null pos is left out of the payload,
    /// and DefaultValue(null) records null as its default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DVector2 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    public DVector2 getPos() {
      return this._pos;
    }
    public void setPos(DVector2 value) {
      this._pos = value;
    }
    /// <summary>
    /// charge follows tarId's pattern: setting it to 0 still marks it present, while leaving it
    /// unset omits tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"charge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int charge
    {
      get { return _charge ?? default(int); }
      set { _charge = value; }
    }
    public int getCharge() {
      return this._charge ?? default(int);
    }
    public void setCharge(int value) {
      this._charge = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'charge' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool chargeSpecified
    {
      get { return this._charge != null; }
      set
      {
        if (value == (this._charge == null))
          this._charge = value ? this.charge : (int?)null;
      }
    }
    private bool ShouldSerializecharge() { return this.chargeSpecified; }
    private void Resetcharge() { this.chargeSpecified = false; }
    public override int _msgid()
    {
      return MsgDef.SCFightSkill;
    }
  }
}
