/*
 * Response message carrying four lists of pet data records as protobuf fields 1 to 4, with its id
 * returned by _msgid: pet info, basic pet properties, property skills and inner pellets. It has no
 * scalar fields, so every member is a list that exists from construction and is read through a
 * getter-only property. UpdateSCGetInitialPetInfoList merges another instance one list at a time.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetInitialPetInfoList")]
    public partial class SCGetInitialPetInfoList : Utils.msg_base
    {
        /// <summary>
        /// Backing lists are created with the object and never reassigned, so the getters below
        /// never return null and code can read Count without a check.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DPetInfo> _petInfoList = new global::System.Collections.Generic.List<DPetInfo>();
        private readonly global::System.Collections.Generic.List<DBasicPetProperty> _basicPetPropertyinfoList = new global::System.Collections.Generic.List<DBasicPetProperty>();
        private readonly global::System.Collections.Generic.List<DPropertySkill> _propertySkillInfoList = new global::System.Collections.Generic.List<DPropertySkill>();
        private readonly global::System.Collections.Generic.List<DInnerPellet> _InnerPelletInfoList = new global::System.Collections.Generic.List<DInnerPellet>();

        public SCGetInitialPetInfoList()
        {
        }

        /// <summary>
        /// The four lists are merged independently in field order, and a list is replaced only when
        /// the target's copy is non-empty. For example, a target with two pet entries and nothing
        /// else replaces petInfoList and keeps the other three as they were. Elements are shared by
        /// reference with the target.
        /// </summary>
        public void UpdateSCGetInitialPetInfoList(SCGetInitialPetInfoList target)
        {
            if(target.petInfoList.Count > 0)
            {
                this._petInfoList.Clear();
                for(int i=0;i<target.petInfoList.Count;i++)
                {
                    this._petInfoList.Add(target.petInfoList[i]);
                }
            }
            if(target.basicPetPropertyinfoList.Count > 0)
            {
                this._basicPetPropertyinfoList.Clear();
                for(int i=0;i<target.basicPetPropertyinfoList.Count;i++)
                {
                    this._basicPetPropertyinfoList.Add(target.basicPetPropertyinfoList[i]);
                }
            }
            if(target.propertySkillInfoList.Count > 0)
            {
                this._propertySkillInfoList.Clear();
                for(int i=0;i<target.propertySkillInfoList.Count;i++)
                {
                    this._propertySkillInfoList.Add(target.propertySkillInfoList[i]);
                }
            }
            if(target.InnerPelletInfoList.Count > 0)
            {
                this._InnerPelletInfoList.Clear();
                for(int i=0;i<target.InnerPelletInfoList.Count;i++)
                {
                    this._InnerPelletInfoList.Add(target.InnerPelletInfoList[i]);
                }
            }


        }
        /// <summary>
        /// Field numbers 1 to 4 identify these lists on the wire, so renumbering breaks
        /// compatibility with data already encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"petInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DPetInfo> petInfoList
        {
            get { return this._petInfoList; }

        }
        [global::ProtoBuf.ProtoMember(2, Name=@"basicPetPropertyinfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DBasicPetProperty> basicPetPropertyinfoList
        {
            get { return this._basicPetPropertyinfoList; }

        }
        [global::ProtoBuf.ProtoMember(3, Name=@"propertySkillInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DPropertySkill> propertySkillInfoList
        {
            get { return this._propertySkillInfoList; }

        }
        [global::ProtoBuf.ProtoMember(4, Name=@"InnerPelletInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DInnerPellet> InnerPelletInfoList
        {
            get { return this._InnerPelletInfoList; }

        }

        public override int _msgid()
        {
            return MsgDef.SCGetInitialPetInfoList;
        }
    
    }
}
