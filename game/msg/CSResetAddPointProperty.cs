/*
 * Request message with a single optional pet serial number as protobuf field 1 and an id supplied
 * by _msgid. It follows the same pattern of nullable storage, a 0 fallback on read, and a
 * Specified flag that drives serialization.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSResetAddPointProperty")]
    public partial class CSResetAddPointProperty : Utils.msg_base
    {

        public CSResetAddPointProperty()
        {
        }

        /// <summary>
        /// A target with petSN unset has no effect on this instance.
        /// </summary>
        public void UpdateCSResetAddPointProperty(CSResetAddPointProperty target)
        {
            if(target.petSNSpecified)
            {
                this._petSN = (global::System.Nullable<int>)target.petSN;
            }


        }
        private global::System.Nullable<int> _petSN;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative serial number takes ten
        /// bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"petSN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int petSN
        {
            get {  global::System.Nullable<int> tmp=_petSN; return (tmp == null) ? 0 : tmp.Value;  }
            set { _petSN = (global::System.Nullable<int>)value; }
        }
        public int getPetSN() { global::System.Nullable<int> tmp=_petSN; return (tmp == null) ? 0 : tmp.Value;  }
        public void setPetSN(int value) { _petSN = (global::System.Nullable<int>)value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool petSNSpecified
        {
            get { return _petSN != null; }
            set { if(value == (_petSN==null)) _petSN = value ? (int?)this.petSN : (int?)null; }
        }
        private bool ShouldSerializepetSN() { return petSNSpecified; }
        private void ResetpetSN() { petSNSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.CSResetAddPointProperty;
        }
    
    }
}
