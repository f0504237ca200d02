/*
 * A protobuf-net contract with no fields. The message is told apart only by the MsgDef id that
 * _msgid returns, so its Update method has nothing to copy.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
    [Serializable, ProtoContract(Name = @"CSChanceCloseGuideEffect")]
    public class CSChanceCloseGuideEffect : Utils.msg_base
    {
        public CSChanceCloseGuideEffect() { }

        public void UpdateCSChanceCloseGuideEffect(CSChanceCloseGuideEffect target)
        {
        }

        public override int _msgid()
        {
            return MsgDef.CSChanceCloseGuideEffect;
        }
    }
}
