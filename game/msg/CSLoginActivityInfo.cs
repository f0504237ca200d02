/*
 * A protobuf-serializable message type with no data fields, identified only by its class and the
 * MsgDef id that _msgid returns.
 */
using System;
using System.Runtime;
using ProtoBuf;
using Utils;
namespace msg
{
    //-----------------CSLoginActivityInfo----------------------------//
    [System.Serializable, ProtoContract(Name = "CSLoginActivityInfo")]
    public class CSLoginActivityInfo : Utils.msg_base
    {
        public CSLoginActivityInfo() { }
        /// <summary>
        /// The body is empty, so nothing is read from target.
        /// </summary>
        public void UpdateCSLoginActivityInfo(CSLoginActivityInfo target) { ; }
        //_msgid=5001
        public override int _msgid()
        {
            return MsgDef.CSLoginActivityInfo;
        }

    }
}
