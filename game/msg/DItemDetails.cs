/*
 * Defines protobuf-net message contracts for item details: a property id paired with a float
 * value, an equipment record made mostly of lists of those pairs plus a few optional scalars, and
 * a treasure record with an optional scene number and a nested position. Each class exposes its
 * fields both as properties and as get/set methods, and has an Update method that merges another
 * instance into this one. Optional scalars use nullable or null-able backing fields, so the
 * matching Specified property and the ShouldSerialize/Reset pair that protobuf-net finds by name
 * can tell "never set" apart from zero or empty. A merge copies only what the source carries:
 * specified scalars, non-empty lists and a non-null position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
    /// <summary>
    /// A single property entry. Both members are marked required, so they are written even when
    /// zero and have no Specified flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DItemProp")]
    public class DItemProp : Utils.msg_base
    {    
        public DItemProp() {}
		
        /// <summary>
        /// Copies both fields without checks, so target must not be null. Because both fields are
        /// required, nothing here can be "absent"; a zero in target overwrites a non-zero value
        /// here.
        /// </summary>
        public void UpdateDItemProp(DItemProp target) {
            this._propId = target.propId;
            this._value = target.value;
        }
		
        private int _propId;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint. A negative id therefore costs ten
        /// bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"propId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int propId
        {
            get { return _propId; }
            set { _propId = value; }
        }
        public  int  getPropId(){
            return _propId;
        }
        public  void  setPropId(int  value){
            _propId = value;
        }
        private float _value;
        /// <summary>
        /// FixedSize writes the float as four raw bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float value
        {
            get { return _value; }
            set { _value = value; }
        }
        public  float  getValue(){
            return _value;
        }
        public  void  setValue(float  value){
            _value = value;
        }
    }
    /// <summary>
    /// Equipment details. The lists hold DItemProp entries, except equipAppendProp, which holds
    /// strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DItemEquipment")]
    public class DItemEquipment : Utils.msg_base
    {    
        public DItemEquipment() {}
		
        /// <summary>
        /// A field-by-field merge. Scalars overwrite only when target marks them specified, and a
        /// list is replaced wholesale only when target's list has at least one entry. For example,
        /// if this has 3 refineProp entries and target has 0, the 3 stay; if target has 2, this
        /// ends with exactly those 2. An update can therefore never clear a list or unset a scalar.
        /// Items are added by reference, so both messages then share the same DItemProp objects.
        /// </summary>
        public void UpdateDItemEquipment(DItemEquipment target) {
            if (target.strthLevelSpecified)
            {
                this._strthLevel = target.strthLevel;
            }
            if(target.strthProp.Count > 0){
                this._strthProp.Clear();
                for(int i=0; i<target.strthProp.Count; ++i){
                    this._strthProp.Add(target.strthProp[i]);
                }
            }
            if(target.nextStrthProp.Count > 0){
                this._nextStrthProp.Clear();
                for(int i=0; i<target.nextStrthProp.Count; ++i){
                    this._nextStrthProp.Add(target.nextStrthProp[i]);
                }
            }
            if(target.refineProp.Count > 0){
                this._refineProp.Clear();
                for(int i=0; i<target.refineProp.Count; ++i){
                    this._refineProp.Add(target.refineProp[i]);
                }
            }
            if(target.refineMaxProp.Count > 0){
                this._refineMaxProp.Clear();
                for(int i=0; i<target.refineMaxProp.Count; ++i){
                    this._refineMaxProp.Add(target.refineMaxProp[i]);
                }
            }
            if(target.refineTempProp.Count > 0){
                this._refineTempProp.Clear();
                for(int i=0; i<target.refineTempProp.Count; ++i){
                    this._refineTempProp.Add(target.refineTempProp[i]);
                }
            }
            if (target.refineCombatSpecified)
            {
                this._refineCombat = target.refineCombat;
            }
            if (target.meltSpecified)
            {
                this._melt = target.melt;
            }
            if(target.mletProp.Count > 0){
                this._mletProp.Clear();
                for(int i=0; i<target.mletProp.Count; ++i){
                    this._mletProp.Add(target.mletProp[i]);
                }
            }
            if(target.appendProp.Count > 0){
                this._appendProp.Clear();
                for(int i=0; i<target.appendProp.Count; ++i){
                    this._appendProp.Add(target.appendProp[i]);
                }
            }
            if(target.gemAttr.Count > 0){
                this._gemAttr.Clear();
                for(int i=0; i<target.gemAttr.Count; ++i){
                    this._gemAttr.Add(target.gemAttr[i]);
                }
            }
            if(target.equipAppendProp.Count > 0){
                this._equipAppendProp.Clear();
                for(int i=0; i<target.equipAppendProp.Count; ++i){
                    this._equipAppendProp.Add(target.equipAppendProp[i]);
                }
            }
        }
		
        /// <summary>
        /// Null means the field was never set and will not be serialized.
        /// </summary>
        private int? _strthLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strthLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int strthLevel
        {
            // An unset field reads as 0, so only strthLevelSpecified tells an absent level from a
            // real zero.
            get { return _strthLevel ?? default(int); }
            set { _strthLevel = value; }
        }
        public  int  getStrthLevel(){
            return _strthLevel ?? default(int);
        }
        public  void  setStrthLevel(int  value){
            _strthLevel = value;
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool strthLevelSpecified
        {
            get { return _strthLevel != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // unset field stores the getter's default, 0, which makes the field present. Setting
            // true on a field holding 5 leaves it at 5. Setting false clears it to null.
            set { if (value == (_strthLevel == null)) _strthLevel = value ? this.strthLevel : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds these by their naming pattern through reflection, so they work even
        /// though they are private. ShouldSerialize decides whether the tag is written, and Reset
        /// clears the field.
        /// </summary>
        private bool ShouldSerializestrthLevel() { return strthLevelSpecified; }
        private void ResetstrthLevel() { strthLevelSpecified = false; }
        
        /// <summary>
        /// Readonly with a getter only, so the list is never null. Deserialization adds decoded
        /// items to this existing instance rather than replacing it.
        /// </summary>
        private readonly List<DItemProp> _strthProp = new List<DItemProp>();
        [global::ProtoBuf.ProtoMember(2, Name=@"strthProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DItemProp> strthProp {
            get { return _strthProp; }
        }
        private readonly List<DItemProp> _nextStrthProp = new List<DItemProp>();
        [global::ProtoBuf.ProtoMember(3, Name=@"nextStrthProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DItemProp> nextStrthProp {
            get { return _nextStrthProp; }
        }
        private readonly List<DItemProp> _refineProp = new List<DItemProp>();
        [global::ProtoBuf.ProtoMember(4, Name=@"refineProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DItemProp> refineProp {
            get { return _refineProp; }
        }
        private readonly List<DItemProp> _refineMaxProp = new List<DItemProp>();
        [global::ProtoBuf.ProtoMember(5, Name=@"refineMaxProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DItemProp> refineMaxProp {
            get { return _refineMaxProp; }
        }
        private readonly List<DItemProp> _refineTempProp = new List<DItemProp>();
        [global::ProtoBuf.ProtoMember(6, Name=@"refineTempProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DItemProp> refineTempProp {
            get { return _refineTempProp; }
        }
        /// <summary>
        /// Null marks absence. The getter and getRefineCombat turn it into an empty string, which
        /// is indistinguishable from a present empty string without refineCombatSpecified.
        /// </summary>
        private string _refineCombat;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"refineCombat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string refineCombat
        {
            get { return _refineCombat ?? string.Empty; }
            set { _refineCombat = value; }
        }
        public  string  getRefineCombat(){
            return _refineCombat ?? string.Empty;
        }
        public  void  setRefineCombat(string  value){
            _refineCombat = value;
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool refineCombatSpecified
        {
            get { return _refineCombat != null; }
            // Setting true on an unset field stores string.Empty, so an empty string then becomes
            // present and is serialized.
            set { if (value == (_refineCombat == null)) _refineCombat = value ? this.refineCombat : (string)null; }
        }
        private bool ShouldSerializerefineCombat() { return refineCombatSpecified; }
        private void ResetrefineCombat() { refineCombatSpecified = false; }
        
        /// <summary>
        /// Same nullable pattern as strthLevel; wire tag 8.
        /// </summary>
        private int? _melt;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"melt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int melt
        {
            get { return _melt ?? default(int); }
            set { _melt = value; }
        }
        public  int  getMelt(){
            return _melt ?? default(int);
        }
        public  void  setMelt(int  value){
            _melt = value;
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool meltSpecified
        {
            get { return _melt != null; }
            // Same state-change rule as strthLevelSpecified: marking an unset melt as specified
            // stores 0.
            set { if (value == (_melt == null)) _melt = value ? this.melt : (int?)null; }
        }
        private bool ShouldSerializemelt() { return meltSpecified; }
        private void Resetmelt() { meltSpecified = false; }
        
        /// <summary>
        /// The number in each ProtoMember is the wire tag and must match the peer's schema. This
        /// list uses tag 9.
        /// </summary>
        private readonly List<DItemProp> _mletProp = new List<DItemProp>();
        [global::ProtoBuf.ProtoMember(9, Name=@"mletProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DItemProp> mletProp {
            get { return _mletProp; }
        }
        private readonly List<DItemProp> _appendProp = new List<DItemProp>();
        [global::ProtoBuf.ProtoMember(10, Name=@"appendProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DItemProp> appendProp {
            get { return _appendProp; }
        }
        /// <summary>
        /// Tags jump from 10 to 12; no member of this class uses 11.
        /// </summary>
        private readonly List<DItemProp> _gemAttr = new List<DItemProp>();
        [global::ProtoBuf.ProtoMember(12, Name=@"gemAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DItemProp> gemAttr {
            get { return _gemAttr; }
        }
        /// <summary>
        /// Repeated strings; the merge in UpdateDItemEquipment copies the string references into
        /// this list.
        /// </summary>
        private readonly List<string> _equipAppendProp = new List<string>();
        [global::ProtoBuf.ProtoMember(13, Name=@"equipAppendProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> equipAppendProp {
            get { return _equipAppendProp; }
        }
    }
    /// <summary>
    /// Treasure details: a scene number and an optional nested position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DItemTreasure")]
    public class DItemTreasure : Utils.msg_base
    {    
        public DItemTreasure() {}
		
        /// <summary>
        /// sceneSn is copied only when target marks it specified. The position is merged into this
        /// message's own DVector3 through UpdateDVector3 instead of taking target's reference, and
        /// a new DVector3 is created first when this has none. A null target.pos leaves the current
        /// position untouched.
        /// </summary>
        public void UpdateDItemTreasure(DItemTreasure target) {
            if (target.sceneSnSpecified)
            {
                this._sceneSn = target.sceneSn;
            }
            if (target.pos != null){
                if(this._pos != null){
                    this._pos.UpdateDVector3(target.pos);
                }else{
                    this._pos = new DVector3();
                    this._pos.UpdateDVector3(target.pos);
                }
            }
        }
		
        private int? _sceneSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sceneSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sceneSn
        {
            get { return _sceneSn ?? default(int); }
            set { _sceneSn = value; }
        }
        public  int  getSceneSn(){
            return _sceneSn ?? default(int);
        }
        public  void  setSceneSn(int  value){
            _sceneSn = value;
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool sceneSnSpecified
        {
            get { return _sceneSn != null; }
            set { if (value == (_sceneSn == null)) _sceneSn = value ? this.sceneSn : (int?)null; }
        }
        private bool ShouldSerializesceneSn() { return sceneSnSpecified; }
        private void ResetsceneSn() { sceneSnSpecified = false; }
        
        /// <summary>
        /// Null means no position, and with DefaultValue(null) nothing is written for it.
        /// </summary>
        private DVector3 _pos = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DVector3 pos
        {
            get { return _pos; }
            // Unlike the merge, this setter stores the given reference, so the caller and this
            // message then share one DVector3.
            set { _pos = value; }
        }
        public  DVector3  getPos(){
            return _pos;
        }
        public  void  setPos(DVector3  value){
            _pos = value;
        }
    }
}
