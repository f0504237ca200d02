/*
 * A message with no fields: serializing it writes an empty body, so only the id from _msgid tells
 * it apart.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFightChargeEnd")]
  public class CSFightChargeEnd : global::Utils.msg_base
  {
    public CSFightChargeEnd() {}
    public void UpdateCSFightChargeEnd(CSFightChargeEnd target) {
    }
    public override int _msgid()
    {
      return MsgDef.CSFightChargeEnd;
    }
  }
}
