/*
 * Reply that carries a pet serial and an ordered int list, serialized with protobuf-net.
 * UpdateSCChangeAddPointScheme merges another instance into this one. The nullable backing field,
 * together with petSNSpecified, ShouldSerializepetSN and ResetpetSN, keeps an unset serial
 * distinct from an explicit 0 and leaves it off the wire.
 */
namespace msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCChangeAddPointScheme")]
    public partial class SCChangeAddPointScheme : Utils.msg_base
    {

        /// <summary>
        /// Reply with the same field layout as CSChangeAddPointScheme under its own message id.
        /// </summary>
        public SCChangeAddPointScheme()
        {
        }

        /// <summary>
        /// Merge follows the request's rules: petSN only when set, the list only when non-empty.
        /// </summary>
        public void UpdateSCChangeAddPointScheme(SCChangeAddPointScheme target)
        {
            // The check reads the backing field, so an explicit 0 in target is copied but an unset
            // serial is not.
            if(target.petSNSpecified)
            {
                this._petSN = (global::System.Nullable<int>)target.petSN;
            }
            if(target.addPointSchemeList.Count > 0)
            {
                // Clearing first makes the result match target instead of appending to it; for
                // example, local [1,2,3] merged with target [5] becomes [5].
                this._addPointSchemeList.Clear();
                for(int i=0;i<target.addPointSchemeList.Count;i++)
                {
                    // The elements are ints copied by value, so later edits to target's list do
                    // not reach this one.
                    this._addPointSchemeList.Add(target.addPointSchemeList[i]);
                }
            }


        }
        /// <summary>
        /// Null means unset, and both getters report 0 for it.
        /// </summary>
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
        /// <summary>
        /// protobuf-net writes petSN only when this returns true.
        /// </summary>
        private bool ShouldSerializepetSN() { return petSNSpecified; }
        private void ResetpetSN() { petSNSpecified = false; }
        /// <summary>
        /// The field is readonly with a getter only, so callers change the list in place, and
        /// deserializing appends to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _addPointSchemeList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"addPointSchemeList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> addPointSchemeList
        {
            get { return this._addPointSchemeList; }

        }

        /// <summary>
        /// Message id 2738 must match the server's id for this reply.
        /// </summary>
        public override int _msgid()
        {
            // The id comes from the MsgDef table, so editing that entry changes this reply's id.
            return MsgDef.SCChangeAddPointScheme;
        }
    
    }
}
