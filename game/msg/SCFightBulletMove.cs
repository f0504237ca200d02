/*
 * A protobuf message with four optional fields: bulletID, bulletSN, unitOriginId and unitTarId.
 * Each is held in a nullable backing field so that an unset value is distinct from 0. Getters and
 * getX return 0 when a field is unset, and setters and setX mark it present. Each xSpecified flag
 * reports presence, and the private ShouldSerializeX hooks pass that flag to protobuf-net so only
 * present fields are written. ResetX clears one field, and UpdateSCFightBulletMove merges another
 * instance field by field.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFightBulletMove")]
  public class SCFightBulletMove : global::Utils.msg_base
  {
    /// <summary>
    /// Stays null until assigned through the property, setBulletID, the Specified flag or a merge;
    /// reading bulletID meanwhile yields 0.
    /// </summary>
    private long? _bulletID = default(long?);
    private int? _bulletSN = default(int?);
    private long? _unitOriginId = default(long?);
    private long? _unitTarId = default(long?);
    public SCFightBulletMove() {}
    /// <summary>
    /// A partial merge that copies a field only when target has it set. For example, this
    /// {bulletID=5, bulletSN=2} merged with target {bulletSN=9} gives {bulletID=5, bulletSN=9}. A
    /// null target throws NullReferenceException.
    /// </summary>
    public void UpdateSCFightBulletMove(SCFightBulletMove target) {
      if(target.bulletIDSpecified)
        this._bulletID = target.bulletID;
      if(target.bulletSNSpecified)
        this._bulletSN = target.bulletSN;
      if(target.unitOriginIdSpecified)
        this._unitOriginId = target.unitOriginId;
      if(target.unitTarIdSpecified)
        this._unitTarId = target.unitTarId;
    }
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bulletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long bulletID
    {
      get { return _bulletID ?? default(long); }
      // Assigning any value, 0 included, makes the field present, so it will be serialized.
      set { _bulletID = value; }
    }
    public long getBulletID() {
      return this._bulletID ?? default(long);
    }
    public void setBulletID(long value) {
      this._bulletID = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'bulletID' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bulletIDSpecified
    {
      get { return this._bulletID != null; }
      set
      {
        // Changes state only when the requested value differs: true on an unset field stores 0,
        // and false on a set field nulls it. true on an already set field keeps its value.
        if (value == (this._bulletID == null))
          this._bulletID = value ? this.bulletID : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention before writing tag 1 and skips the field when
    /// it returns false.
    /// </summary>
    private bool ShouldSerializebulletID() { return this.bulletIDSpecified; }
    /// <summary>
    /// Clears the field through the Specified setter, after which bulletID reads 0.
    /// </summary>
    private void ResetbulletID() { this.bulletIDSpecified = false; }
    /// <summary>
    /// Tags 1 to 4 identify fields on the wire and must match the other side's schema. Renaming a
    /// property does not affect the encoding; renumbering does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bulletSN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bulletSN
    {
      get { return _bulletSN ?? default(int); }
      set { _bulletSN = value; }
    }
    public int getBulletSN() {
      return this._bulletSN ?? default(int);
    }
    public void setBulletSN(int value) {
      this._bulletSN = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'bulletSN' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bulletSNSpecified
    {
      get { return this._bulletSN != null; }
      set
      {
        if (value == (this._bulletSN == null))
          this._bulletSN = value ? this.bulletSN : (int?)null;
      }
    }
    private bool ShouldSerializebulletSN() { return this.bulletSNSpecified; }
    private void ResetbulletSN() { this.bulletSNSpecified = false; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unitOriginId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unitOriginId
    {
      get { return _unitOriginId ?? default(long); }
      set { _unitOriginId = value; }
    }
    public long getUnitOriginId() {
      return this._unitOriginId ?? default(long);
    }
    public void setUnitOriginId(long value) {
      this._unitOriginId = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'unitOriginId' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unitOriginIdSpecified
    {
      get { return this._unitOriginId != null; }
      set
      {
        if (value == (this._unitOriginId == null))
          this._unitOriginId = value ? this.unitOriginId : (long?)null;
      }
    }
    private bool ShouldSerializeunitOriginId() { return this.unitOriginIdSpecified; }
    private void ResetunitOriginId() { this.unitOriginIdSpecified = false; }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"unitTarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unitTarId
    {
      get { return _unitTarId ?? default(long); }
      set { _unitTarId = value; }
    }
    public long getUnitTarId() {
      return this._unitTarId ?? default(long);
    }
    public void setUnitTarId(long value) {
      this._unitTarId = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'unitTarId' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unitTarIdSpecified
    {
      get { return this._unitTarId != null; }
      set
      {
        if (value == (this._unitTarId == null))
          this._unitTarId = value ? this.unitTarId : (long?)null;
      }
    }
    private bool ShouldSerializeunitTarId() { return this.unitTarIdSpecified; }
    private void ResetunitTarId() { this.unitTarIdSpecified = false; }
    /// <summary>
    /// Returns the MsgDef constant identifying this type, overriding the base class member.
    /// </summary>
    public override int _msgid()
    {
      return MsgDef.SCFightBulletMove;
    }
  }
}
