/*
 * A protobuf-net message whose only content is a repeated int field, snList, at tag 1. The list is
 * readonly and exposed without a setter, so deserialization and callers add to the one instance
 * created here.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
    [Serializable, ProtoContract(Name = @"SCChanceUnderway")]
    public class SCChanceUnderway : Utils.msg_base
    {
        public SCChanceUnderway() { }

        /// <summary>
        /// Replaces the list with target's entries only when target has at least one. An empty
        /// target list leaves the current values, so this method cannot clear the list.
        /// </summary>
        public void UpdateSCChanceUnderway(SCChanceUnderway target)
        {
            if (target.snList.Count > 0)
            {
                _snList.Clear();
                for (int i = 0; i < target.snList.Count; i++)
                {
                    this._snList.Add(target.snList[i]);
                }
            }
        }

        private readonly List<int> _snList = new List<int>();
        /// <summary>
        /// There is no presence flag: an empty list simply writes nothing.
        /// </summary>
        [ProtoMember(1, Name = @"snList", DataFormat = DataFormat.TwosComplement)]
        public List<int> snList
        {
            get { return _snList; }
        }

        public override int _msgid()
        {
            return MsgDef.SCChanceUnderway;
        }
    }
}
