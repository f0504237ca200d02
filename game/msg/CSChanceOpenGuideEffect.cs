/*
 * A protobuf-net message holding one required int, sn, at tag 1. The property, the getSn/setSn
 * pair and the Update method all read or write the same _sn field, and _msgid returns this type's
 * MsgDef id.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
    [Serializable, ProtoContract(Name = @"CSChanceOpenGuideEffect")]
    public class CSChanceOpenGuideEffect : Utils.msg_base
    {
        public CSChanceOpenGuideEffect() { }

        /// <summary>
        /// Copies sn without any presence check, because the field is not nullable and has no
        /// Specified flag. target must not be null.
        /// </summary>
        public void UpdateCSChanceOpenGuideEffect(CSChanceOpenGuideEffect target)
        {
            _sn = target.sn;
        }

        private int _sn;
        [ProtoMember(1, IsRequired = true, Name = @"sn", DataFormat = DataFormat.TwosComplement)]
        public int sn
        {
            get { return _sn; }
            set { _sn = value; }
        }
        public int getSn()
        {
            return _sn;
        }
        public void setSn(int value)
        {
            _sn = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSChanceOpenGuideEffect;
        }
    }
}
