/*
 * Protobuf message without fields, so nothing but the identifier from _msgid distinguishes it.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="SCTeamRecruitRemove")]
    public class SCTeamRecruitRemove : msg_base
    {
        /// <summary>
        /// Nothing to merge, since the message declares no members.
        /// </summary>
        public void UpdateSCTeamRecruitRemove(SCTeamRecruitRemove target)
        {
        }

        public override int _msgid()
        {
            return 0x128a;
        }
    }
}
