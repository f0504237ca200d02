/*
 * Protobuf message carrying a repeated list of DTeamInfo in field 1, with a merge method and a
 * fixed message identifier.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="SCGetInviteList")]
    public class SCGetInviteList : msg_base
    {
        private readonly List<DTeamInfo> _inviteList = new List<DTeamInfo>();

        /// <summary>
        /// target must be non-null. Elements are added as they are, with no per-element merge.
        /// </summary>
        public void UpdateSCGetInviteList(SCGetInviteList target)
        {
            // An empty incoming list counts as not sent, so a merge replaces the list only when
            // target brings at least one entry and never empties it.
            if (target.inviteList.Count > 0)
            {
                this._inviteList.Clear();
                for (int i = 0; i < target.inviteList.Count; i++)
                {
                    this._inviteList.Add(target.inviteList[i]);
                }
            }
        }

        /// <summary>
        /// There is no setter, so protobuf-net adds decoded entries to the existing list.
        /// </summary>
        [ProtoMember(1, Name="inviteList", DataFormat=DataFormat.Default)]
        public List<DTeamInfo> inviteList
        {
            get
            {
                return this._inviteList;
            }
        }

        public override int _msgid()
        {
            return 0x1290;
        }
    }
}
