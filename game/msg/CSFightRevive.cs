/*
 * A protobuf message with one optional int, type, held as a nullable so that "unset" differs from
 * 0. typeSpecified reports presence, and the private ShouldSerialize hook uses it to decide
 * whether tag 1 is written.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFightRevive")]
  public class CSFightRevive : global::Utils.msg_base
  {
    private int? _type = default(int?);
    public CSFightRevive() {}
    /// <summary>
    /// Copies type only when target has it set, so an unset source leaves this value untouched; a
    /// null target throws.
    /// </summary>
    public void UpdateCSFightRevive(CSFightRevive target) {
      if(target.typeSpecified)
        this._type = target.type;
    }
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    public int getType() {
      return this._type ?? default(int);
    }
    public void setType(int value) {
      this._type = value;
    }
    /// <summary>Gets or sets a value indicating whether the 'type' property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return this._type != null; }
      set
      {
        // Acts only when the requested state differs from the current one: true on an unset field
        // stores 0 (the getter's default), and false on a set field clears it to null.
        if (value == (this._type == null))
          this._type = value ? this.type : (int?)null;
      }
    }
    private bool ShouldSerializetype() { return this.typeSpecified; }
    private void Resettype() { this.typeSpecified = false; }
    public override int _msgid()
    {
      return MsgDef.CSFightRevive;
    }
  }
}
