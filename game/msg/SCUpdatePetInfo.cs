/*
 * Response message holding the same four kinds of pet data as SCGetInitialPetInfoList, but each as
 * a single nested object rather than a list. The objects are written as protobuf fields 1 to 4,
 * with the id returned by _msgid. Each member starts null and stays null until set or merged.
 * UpdateSCUpdatePetInfo folds another message into this one by delegating to each nested type's
 * own Update method.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCUpdatePetInfo")]
    public partial class SCUpdatePetInfo : Utils.msg_base
    {

        public SCUpdatePetInfo()
        {
        }

        /// <summary>
        /// Unlike the list messages, this merges deeply: a non-null target member is folded into
        /// this member through its own Update method, and a null one is skipped. When this member
        /// is still null, a fresh empty instance is created first, so the merge writes into that
        /// new object rather than taking the target's reference.
        /// </summary>
        public void UpdateSCUpdatePetInfo(SCUpdatePetInfo target)
        {
            if(target.petInfoList != null)
            {
                // The null check makes the first merge allocate a DPetInfo and later merges reuse
                // it, so references held to that object keep seeing the updates.
                if(this._petInfoList==null) this._petInfoList = new DPetInfo();
                this._petInfoList.UpdateDPetInfo(target.petInfoList);
            }
            if(target.basicPetPropertyinfoList != null)
            {
                if(this._basicPetPropertyinfoList==null) this._basicPetPropertyinfoList = new DBasicPetProperty();
                this._basicPetPropertyinfoList.UpdateDBasicPetProperty(target.basicPetPropertyinfoList);
            }
            if(target.propertySkillInfoList != null)
            {
                if(this._propertySkillInfoList==null) this._propertySkillInfoList = new DPropertySkill();
                this._propertySkillInfoList.UpdateDPropertySkill(target.propertySkillInfoList);
            }
            if(target.InnerPelletInfoList != null)
            {
                if(this._InnerPelletInfoList==null) this._InnerPelletInfoList = new DInnerPellet();
                this._InnerPelletInfoList.UpdateDInnerPellet(target.InnerPelletInfoList);
            }


        }
        private DPetInfo _petInfoList = null;
        /// <summary>
        /// IsRequired = false together with DefaultValue(null) marks an absent member as null, and
        /// protobuf-net writes nothing for a null member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"petInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DPetInfo petInfoList
        {
            get { return _petInfoList; }
            // The setter and setPetInfoList store the given reference as is, including null. A
            // later merge then writes into that shared object.
            set { _petInfoList = value; }
        }
        public DPetInfo getPetInfoList() { return _petInfoList;  }
        public void setPetInfoList(DPetInfo value) { _petInfoList = value; }
        private DBasicPetProperty _basicPetPropertyinfoList = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"basicPetPropertyinfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBasicPetProperty basicPetPropertyinfoList
        {
            get { return _basicPetPropertyinfoList; }
            set { _basicPetPropertyinfoList = value; }
        }
        public DBasicPetProperty getBasicPetPropertyinfoList() { return _basicPetPropertyinfoList;  }
        public void setBasicPetPropertyinfoList(DBasicPetProperty value) { _basicPetPropertyinfoList = value; }
        private DPropertySkill _propertySkillInfoList = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"propertySkillInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DPropertySkill propertySkillInfoList
        {
            get { return _propertySkillInfoList; }
            set { _propertySkillInfoList = value; }
        }
        public DPropertySkill getPropertySkillInfoList() { return _propertySkillInfoList;  }
        public void setPropertySkillInfoList(DPropertySkill value) { _propertySkillInfoList = value; }
        private DInnerPellet _InnerPelletInfoList = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"InnerPelletInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DInnerPellet InnerPelletInfoList
        {
            get { return _InnerPelletInfoList; }
            set { _InnerPelletInfoList = value; }
        }
        public DInnerPellet getInnerPelletInfoList() { return _InnerPelletInfoList;  }
        public void setInnerPelletInfoList(DInnerPellet value) { _InnerPelletInfoList = value; }

        public override int _msgid()
        {
            return MsgDef.SCUpdatePetInfo;
        }
    
    }
}
