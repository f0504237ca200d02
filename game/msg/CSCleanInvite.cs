/*
 * Protobuf message with no fields, so it carries nothing beyond the identifier returned by _msgid.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="CSCleanInvite")]
    public class CSCleanInvite : msg_base
    {
        /// <summary>
        /// Nothing to merge, because the message declares no members.
        /// </summary>
        public void UpdateCSCleanInvite(CSCleanInvite target)
        {
        }

        public override int _msgid()
        {
            return 0x1291;
        }
    }
}
