/*
 * Response message returning an optional pet serial number and a list of DAddPointProperty records
 * as protobuf fields 1 and 2, with its id supplied by _msgid. The serial number uses the
 * nullable-with-Specified pattern. The list is created with the object and only ever filled in
 * place. UpdateSCGetAddPointInfo merges another response into this one.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetAddPointInfo")]
    public partial class SCGetAddPointInfo : Utils.msg_base
    {

        public SCGetAddPointInfo()
        {
        }

        /// <summary>
        /// Adds the target's element references, not copies. After a merge, both messages share the
        /// same DAddPointProperty objects, and a change made through one shows in the other. An
        /// empty target list leaves the current entries as they are.
        /// </summary>
        public void UpdateSCGetAddPointInfo(SCGetAddPointInfo target)
        {
            if(target.petSNSpecified)
            {
                this._petSN = (global::System.Nullable<int>)target.petSN;
            }
            if(target.addPointPropertyInfoList.Count > 0)
            {
                this._addPointPropertyInfoList.Clear();
                for(int i=0;i<target.addPointPropertyInfoList.Count;i++)
                {
                    this._addPointPropertyInfoList.Add(target.addPointPropertyInfoList[i]);
                }
            }


        }
        private global::System.Nullable<int> _petSN;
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
        private readonly global::System.Collections.Generic.List<DAddPointProperty> _addPointPropertyInfoList = new global::System.Collections.Generic.List<DAddPointProperty>();
        /// <summary>
        /// DataFormat.Default here means each element is written as a nested, length-delimited
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"addPointPropertyInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DAddPointProperty> addPointPropertyInfoList
        {
            get { return this._addPointPropertyInfoList; }

        }

        public override int _msgid()
        {
            return MsgDef.SCGetAddPointInfo;
        }
    
    }
}
