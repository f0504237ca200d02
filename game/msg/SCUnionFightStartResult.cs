/*
 * A protobuf message with one optional bool, flag, stored as bool? so that it has three states:
 * unset, false and true. flag reads false when unset, and flagSpecified tells unset apart from
 * false.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCUnionFightStartResult")]
  public class SCUnionFightStartResult : global::Utils.msg_base
  {
    private bool? _flag = default(bool?);
    public SCUnionFightStartResult() {}
    /// <summary>
    /// Copies flag only when target has it set, so an unset source leaves this value as it was; a
    /// null target throws.
    /// </summary>
    public void UpdateSCUnionFightStartResult(SCUnionFightStartResult target) {
      if(target.flagSpecified)
        this._flag = target.flag;
    }
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool flag
    {
      get { return _flag ?? default(bool); }
      set { _flag = value; }
    }
    public bool getFlag() {
      return this._flag ?? default(bool);
    }
    public void setFlag(bool value) {
      this._flag = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'flag' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool flagSpecified
    {
      get { return this._flag != null; }
      set
      {
        // true on an unset flag stores false and marks it present, and false clears it to null; a
        // request that matches the current state is a no-op.
        if (value == (this._flag == null))
          this._flag = value ? this.flag : (bool?)null;
      }
    }
    private bool ShouldSerializeflag() { return this.flagSpecified; }
    private void Resetflag() { this.flagSpecified = false; }
    public override int _msgid()
    {
      return MsgDef.SCUnionFightStartResult;
    }
  }
}
