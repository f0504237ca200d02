/*
 * Data record holding an optional pet serial number and three integer lists: basic point
 * properties, added point properties and point schemes. These are protobuf fields 1 to 4. It has
 * no _msgid override and appears as the element type of the list in SCGetAddPointInfo. The scalar
 * follows the nullable-with-Specified pattern, and UpdateDAddPointProperty merges another record
 * into this one list by list.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DAddPointProperty")]
    public partial class DAddPointProperty : Utils.msg_base
    {

        public DAddPointProperty()
        {
        }

        /// <summary>
        /// Each list is handled separately: a non-empty target list replaces this one in full, and
        /// an empty one leaves it alone. For example, with basic [1,2,3] here and a target with
        /// basic [] and added [7], the result keeps basic [1,2,3] and sets added to [7].
        /// </summary>
        public void UpdateDAddPointProperty(DAddPointProperty target)
        {
            if(target.petSNSpecified)
            {
                this._petSN = (global::System.Nullable<int>)target.petSN;
            }
            if(target.basicPointPropertyList.Count > 0)
            {
                this._basicPointPropertyList.Clear();
                for(int i=0;i<target.basicPointPropertyList.Count;i++)
                {
                    this._basicPointPropertyList.Add(target.basicPointPropertyList[i]);
                }
            }
            if(target.addedPointPropertyList.Count > 0)
            {
                this._addedPointPropertyList.Clear();
                for(int i=0;i<target.addedPointPropertyList.Count;i++)
                {
                    this._addedPointPropertyList.Add(target.addedPointPropertyList[i]);
                }
            }
            if(target.addPointSchemeList.Count > 0)
            {
                this._addPointSchemeList.Clear();
                for(int i=0;i<target.addPointSchemeList.Count;i++)
                {
                    this._addPointSchemeList.Add(target.addPointSchemeList[i]);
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
            // Only a change of state has an effect; turning it on from unset stores 0.
            set { if(value == (_petSN==null)) _petSN = value ? (int?)this.petSN : (int?)null; }
        }
        private bool ShouldSerializepetSN() { return petSNSpecified; }
        private void ResetpetSN() { petSNSpecified = false; }
        /// <summary>
        /// The three lists are readonly and exposed through getter-only properties. Deserialization
        /// and callers therefore fill them in place rather than swapping the instance, and a
        /// reference taken from a getter stays valid for the object's lifetime.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _basicPointPropertyList = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Without IsPacked, protobuf-net writes this repeated field one tag and one varint per
        /// element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"basicPointPropertyList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> basicPointPropertyList
        {
            get { return this._basicPointPropertyList; }

        }
        private readonly global::System.Collections.Generic.List<int> _addedPointPropertyList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"addedPointPropertyList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> addedPointPropertyList
        {
            get { return this._addedPointPropertyList; }

        }
        private readonly global::System.Collections.Generic.List<int> _addPointSchemeList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"addPointSchemeList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> addPointSchemeList
        {
            get { return this._addPointSchemeList; }

        }

    
    }
}
