/*
 * A message with no fields: the serialized body is empty, and the type is known only by its _msgid
 * value.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSUnionFightStart")]
  public class CSUnionFightStart : global::Utils.msg_base
  {
    public CSUnionFightStart() {}
    public void UpdateCSUnionFightStart(CSUnionFightStart target) {
    }
    public override int _msgid()
    {
      return MsgDef.CSUnionFightStart;
    }
  }
}
