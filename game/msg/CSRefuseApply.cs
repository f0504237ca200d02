/*
 * Protobuf message carrying one repeated list of long ids in field 1, with a merge method and a
 * fixed message identifier.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="CSRefuseApply")]
    public class CSRefuseApply : msg_base
    {
        private readonly List<long> _idList = new List<long>();

        /// <summary>
        /// target must be non-null, because its list is read without a check.
        /// </summary>
        public void UpdateCSRefuseApply(CSRefuseApply target)
        {
            // The list is replaced only when target's list is non-empty, so an empty incoming list
            // leaves the existing ids in place instead of clearing them.
            if (target.idList.Count > 0)
            {
                this._idList.Clear();
                for (int i = 0; i < target.idList.Count; i++)
                {
                    this._idList.Add(target.idList[i]);
                }
            }
        }

        /// <summary>
        /// There is no setter, so protobuf-net fills the existing list in place when decoding.
        /// </summary>
        [ProtoMember(1, Name="idList", DataFormat=DataFormat.TwosComplement)]
        public List<long> idList
        {
            get
            {
                return this._idList;
            }
        }

        public override int _msgid()
        {
            return 0x1293;
        }
    }
}
