/*
 * A protobuf message whose three fields, unitObjID, skillSn and skillSnAtt, are all optional and
 * stored as nullables, so a message may carry none of them. Getters return 0 for an unset field,
 * Specified flags report presence, and the private ShouldSerialize hooks keep unset fields off the
 * wire. UpdateSCSkillInterrupt merges another instance by copying only the fields that instance
 * has set.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCSkillInterrupt")]
  public class SCSkillInterrupt : global::Utils.msg_base
  {
    private long? _unitObjID = default(long?);
    private int? _skillSn = default(int?);
    private int? _skillSnAtt = default(int?);
    public SCSkillInterrupt() {}
    /// <summary>
    /// Each field is copied only when it is set in target, so merging an empty target changes
    /// nothing. For example, this {skillSn=4} merged with target {unitObjID=12} yields
    /// {unitObjID=12, skillSn=4}. A null target throws.
    /// </summary>
    public void UpdateSCSkillInterrupt(SCSkillInterrupt target) {
      if(target.unitObjIDSpecified)
        this._unitObjID = target.unitObjID;
      if(target.skillSnSpecified)
        this._skillSn = target.skillSn;
      if(target.skillSnAttSpecified)
        this._skillSnAtt = target.skillSnAtt;
    }
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unitObjID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unitObjID
    {
      // Because an unset field reads as 0, code that must tell a missing unitObjID from 0 has to
      // check unitObjIDSpecified.
      get { return _unitObjID ?? default(long); }
      set { _unitObjID = value; }
    }
    public long getUnitObjID() {
      return this._unitObjID ?? default(long);
    }
    public void setUnitObjID(long value) {
      this._unitObjID = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'unitObjID' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unitObjIDSpecified
    {
      get { return this._unitObjID != null; }
      set
      {
        // Changes state only when asked for the opposite of the current one: true stores 0 into an
        // unset field, and false clears a set one to null.
        if (value == (this._unitObjID == null))
          this._unitObjID = value ? this.unitObjID : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this before writing tag 1, and a false result omits the field.
    /// </summary>
    private bool ShouldSerializeunitObjID() { return this.unitObjIDSpecified; }
    private void ResetunitObjID() { this.unitObjIDSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// <summary>
    /// Tag 3 follows the same nullable pattern; assigning 0 still marks skillSnAtt as present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillSnAtt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillSnAtt
    {
      get { return _skillSnAtt ?? default(int); }
      set { _skillSnAtt = value; }
    }
    public int getSkillSnAtt() {
      return this._skillSnAtt ?? default(int);
    }
    public void setSkillSnAtt(int value) {
      this._skillSnAtt = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'skillSnAtt' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skillSnAttSpecified
    {
      get { return this._skillSnAtt != null; }
      set
      {
        if (value == (this._skillSnAtt == null))
          this._skillSnAtt = value ? this.skillSnAtt : (int?)null;
      }
    }
    private bool ShouldSerializeskillSnAtt() { return this.skillSnAttSpecified; }
    private void ResetskillSnAtt() { this.skillSnAttSpecified = false; }
    /// <summary>
    /// Returns the MsgDef constant identifying this type, overriding msg_base's member.
    /// </summary>
    public override int _msgid()
    {
      return MsgDef.SCSkillInterrupt;
    }
  }
}
