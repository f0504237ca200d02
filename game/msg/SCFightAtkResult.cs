/*
 * A protobuf message with two required ints, resultCode and skillSn, stored as plain ints with no
 * presence flag, so both are always written, even when 0.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFightAtkResult")]
  public class SCFightAtkResult : global::Utils.msg_base
  {
    private int _resultCode = default(int);
    private int _skillSn = default(int);
    public SCFightAtkResult() {}
    /// <summary>
    /// Copies both fields unconditionally, unlike the optional-field merges, so a 0 in target
    /// overwrites this instance's value.
    /// </summary>
    public void UpdateSCFightAtkResult(SCFightAtkResult target) {
      this._resultCode = target.resultCode;
      this._skillSn = target.skillSn;
    }
    /// <summary>
    /// TwosComplement encodes as a plain varint, so a negative resultCode takes ten bytes on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    public int getResultCode() {
      return this._resultCode;
    }
    public void setResultCode(int value) {
      this._resultCode = value;
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillSn
    {
      get { return _skillSn; }
      set { _skillSn = value; }
    }
    public int getSkillSn() {
      return this._skillSn;
    }
    public void setSkillSn(int value) {
      this._skillSn = value;
    }
    public override int _msgid()
    {
      return MsgDef.SCFightAtkResult;
    }
  }
}
