/*
 * Protobuf message with no fields, so it carries nothing except the identifier that _msgid
 * reports.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="CSGetInviteList")]
    public class CSGetInviteList : msg_base
    {
        /// <summary>
        /// Empty merge, since there are no fields to copy from target.
        /// </summary>
        public void UpdateCSGetInviteList(CSGetInviteList target)
        {
        }

        public override int _msgid()
        {
            return 0x128f;
        }
    }
}
