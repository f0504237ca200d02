/*
 * Carries one request message: an optional pet serial number and a list of integer point amounts,
 * written by protobuf-net as fields 1 and 2, with its message id returned by _msgid. The scalar
 * sits in a nullable backing field, so "never set" and "set to 0" stay distinct. The Specified
 * flag and the ShouldSerialize/Reset pair read that null state to decide what gets written.
 * UpdateCSAddPoint merges another instance into this one.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSAddPoint")]
    public partial class CSAddPoint : Utils.msg_base
    {

        public CSAddPoint()
        {
        }

        /// <summary>
        /// Copies only what the target actually carries: petSn when it is set, and the whole list
        /// when it has at least one entry. An empty target list therefore leaves this list
        /// unchanged. A null target throws.
        /// </summary>
        public void UpdateCSAddPoint(CSAddPoint target)
        {
            if(target.petSnSpecified)
            {
                this._petSn = (global::System.Nullable<int>)target.petSn;
            }
            if(target.addPointNumList.Count > 0)
            {
                this._addPointNumList.Clear();
                for(int i=0;i<target.addPointNumList.Count;i++)
                {
                    this._addPointNumList.Add(target.addPointNumList[i]);
                }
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
        private bool ShouldSerializepetSn() { return petSnSpecified; }
        private void ResetpetSn() { petSnSpecified = false; }
        private readonly global::System.Collections.Generic.List<int> _addPointNumList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"addPointNumList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> addPointNumList
        {
            get { return this._addPointNumList; }

        }

        public override int _msgid()
        {
            return MsgDef.CSAddPoint;
        }
    
    }
}
