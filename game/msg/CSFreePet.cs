/*
 * Request message holding a single optional pet serial number as protobuf field 1, with the id
 * returned by _msgid. Because the getter reads 0 when unset, petSnSpecified, not the value, tells
 * whether a number was sent.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFreePet")]
    public partial class CSFreePet : Utils.msg_base
    {

        public CSFreePet()
        {
        }

        /// <summary>
        /// Copies petSn only when the target has it set. An unset target leaves this instance's
        /// value in place rather than clearing it.
        /// </summary>
        public void UpdateCSFreePet(CSFreePet target)
        {
            if(target.petSnSpecified)
            {
                this._petSn = (global::System.Nullable<int>)target.petSn;
            }


        }
        private global::System.Nullable<int> _petSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"petSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int petSn
        {
            get {  global::System.Nullable<int> tmp=_petSn; return (tmp == null) ? 0 : tmp.Value;  }
            set { _petSn = (global::System.Nullable<int>)value; }
        }
        public int getPetSn() { global::System.Nullable<int> tmp=_petSn; return (tmp == null) ? 0 : tmp.Value;  }
        public void setPetSn(int value) { _petSn = (global::System.Nullable<int>)value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool petSnSpecified
        {
            get { return _petSn != null; }
            set { if(value == (_petSn==null)) _petSn = value ? (int?)this.petSn : (int?)null; }
        }
        /// <summary>
        /// protobuf-net consults this to leave out field 1 when no value is set.
        /// </summary>
        private bool ShouldSerializepetSn() { return petSnSpecified; }
        private void ResetpetSn() { petSnSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.CSFreePet;
        }
    
    }
}
