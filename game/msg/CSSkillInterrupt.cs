/*
 * A message with no fields: its serialized body is empty, and it is identified only by the id that
 * _msgid returns.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSSkillInterrupt")]
  public class CSSkillInterrupt : global::Utils.msg_base
  {
    public CSSkillInterrupt() {}
    public void UpdateCSSkillInterrupt(CSSkillInterrupt target) {
    }
    public override int _msgid()
    {
      return MsgDef.CSSkillInterrupt;
    }
  }
}
