/*
 * Protobuf message without fields, so only the identifier returned by _msgid distinguishes it.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="CSTeamRecruitRemove")]
    public class CSTeamRecruitRemove : msg_base
    {
        /// <summary>
        /// Nothing to merge, because the message has no members.
        /// </summary>
        public void UpdateCSTeamRecruitRemove(CSTeamRecruitRemove target)
        {
        }

        public override int _msgid()
        {
            return 0x1289;
        }
    }
}
