/*
 * Request message carrying three independent optional integers, petSn, pelletBlockSn and pelletSn,
 * as protobuf fields 1 to 3, with its id returned by _msgid. Each field has its own nullable
 * backing store, a getter that falls back to 0, get/set method twins and a Specified flag.
 * protobuf-net uses the ShouldSerialize and Reset methods to write only the fields that hold a
 * value. UpdateCSStudyInnerPellet merges another instance field by field.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSStudyInnerPellet")]
    public partial class CSStudyInnerPellet : Utils.msg_base
    {

        public CSStudyInnerPellet()
        {
        }

        /// <summary>
        /// Each field is merged on its own: a set field in the target overwrites this one, and an
        /// unset one leaves the current value. For example, if this holds petSn 5 and pelletSn 9,
        /// and the target sets only pelletSn 12, the result is petSn 5, pelletBlockSn still unset
        /// and pelletSn 12.
        /// </summary>
        public void UpdateCSStudyInnerPellet(CSStudyInnerPellet target)
        {
            if(target.petSnSpecified)
            {
                this._petSn = (global::System.Nullable<int>)target.petSn;
            }
            if(target.pelletBlockSnSpecified)
            {
                this._pelletBlockSn = (global::System.Nullable<int>)target.pelletBlockSn;
            }
            if(target.pelletSnSpecified)
            {
                this._pelletSn = (global::System.Nullable<int>)target.pelletSn;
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
            // Setting true while unset stores 0, the getter's fallback, so petSnSpecified becomes
            // true and petSn reads 0. Setting true again on a set value does nothing.
            set { if(value == (_petSn==null)) _petSn = value ? (int?)this.petSn : (int?)null; }
        }
        private bool ShouldSerializepetSn() { return petSnSpecified; }
        private void ResetpetSn() { petSnSpecified = false; }
        private global::System.Nullable<int> _pelletBlockSn;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pelletBlockSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pelletBlockSn
        {
            get {  global::System.Nullable<int> tmp=_pelletBlockSn; return (tmp == null) ? 0 : tmp.Value;  }
            set { _pelletBlockSn = (global::System.Nullable<int>)value; }
        }
        public int getPelletBlockSn() { global::System.Nullable<int> tmp=_pelletBlockSn; return (tmp == null) ? 0 : tmp.Value;  }
        public void setPelletBlockSn(int value) { _pelletBlockSn = (global::System.Nullable<int>)value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pelletBlockSnSpecified
        {
            get { return _pelletBlockSn != null; }
            set { if(value == (_pelletBlockSn==null)) _pelletBlockSn = value ? (int?)this.pelletBlockSn : (int?)null; }
        }
        /// <summary>
        /// protobuf-net writes field 2 only when this returns true. The Reset method below returns
        /// the field to null through the Specified setter.
        /// </summary>
        private bool ShouldSerializepelletBlockSn() { return pelletBlockSnSpecified; }
        private void ResetpelletBlockSn() { pelletBlockSnSpecified = false; }
        private global::System.Nullable<int> _pelletSn;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pelletSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pelletSn
        {
            // Reading pelletSn cannot tell 0 from unset, so check pelletSnSpecified when 0 could
            // be a valid serial number.
            get {  global::System.Nullable<int> tmp=_pelletSn; return (tmp == null) ? 0 : tmp.Value;  }
            set { _pelletSn = (global::System.Nullable<int>)value; }
        }
        public int getPelletSn() { global::System.Nullable<int> tmp=_pelletSn; return (tmp == null) ? 0 : tmp.Value;  }
        public void setPelletSn(int value) { _pelletSn = (global::System.Nullable<int>)value; }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pelletSnSpecified
        {
            get { return _pelletSn != null; }
            set { if(value == (_pelletSn==null)) _pelletSn = value ? (int?)this.pelletSn : (int?)null; }
        }
        private bool ShouldSerializepelletSn() { return pelletSnSpecified; }
        private void ResetpelletSn() { pelletSnSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.CSStudyInnerPellet;
        }
    
    }
}
