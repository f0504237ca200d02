/*
 * Defines the protobuf-net message contracts for switching stages and moving objects within a
 * stage, each deriving from Utils.msg_base and reporting its numeric id through _msgid from
 * MsgDef. Most optional scalars live in nullable backing fields: null means absent, the public
 * getter maps absence to 0 or an empty string, and the matching Specified property is the only way
 * to tell absent from an explicit default. Following protobuf-net's naming conventions, the
 * ShouldSerialize and Reset pairs let the serializer omit absent fields and clear them. Each
 * Update method merges another instance into this one: set fields overwrite, absent ones keep
 * current values, nested vectors are merged into an own instance, and repeated lists are replaced
 * only when the source list is non-empty.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace msg
{

    /// <summary>
    /// Client-side stage switch message with two optional fields: an int under tag 1 and a string
    /// key under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSStageSwitch")]
    public class CSStageSwitch : Utils.msg_base
    {
        public CSStageSwitch() {}
        
        /// <summary>
        /// Copies only the fields target marks as present, so merging a message that carries just
        /// the key leaves an existing type untouched; target must be non-null or the first check
        /// throws.
        /// </summary>
        public void UpdateCSStageSwitch(CSStageSwitch target)
        {
            if (target.typeSpecified)
            {
                this._type = target.type;
            }
            if (target.areaSwitchKeySpecified)
            {
                this._areaSwitchKey = target.areaSwitchKey;
            }
        }
        
        /// <summary>
        /// Null marks the field as absent; once any value, including 0, is assigned, typeSpecified
        /// becomes true and the field is serialized.
        /// </summary>
        private int? _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        /// <summary>
        /// Returns the same value as the type property getter, 0 when absent.
        /// </summary>
        public int getType()
        {
            return _type ?? default(int);
        }
        public void setType(int value)
        {
            _type = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
          // Presence is derived from the backing field, not stored separately.
          get { return _type != null; }
          set
          {
            // Acts only when the requested state differs from the current one: setting true on an
            // absent field stores 0 (the getter's default), setting false clears to null, and
            // setting true on a present field keeps its value. Example: with _type 5, setting true
            // compares true to false and changes nothing.
            if (value == (_type == null))
              _type = value ? this.type : (int?)null;
          }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize to skip the field when absent, and Reset to clear it
        /// back to absent.
        /// </summary>
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        /// <summary>
        /// Null means absent; the getter returns an empty string, so an explicitly empty key and a
        /// missing one look alike unless areaSwitchKeySpecified is checked.
        /// </summary>
        private string _areaSwitchKey;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"areaSwitchKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string areaSwitchKey
        {
            get { return _areaSwitchKey ?? string.Empty; }
            set { _areaSwitchKey = value; }
        }
        public string getAreaSwitchKey()
        {
            return _areaSwitchKey ?? string.Empty;
        }
        public void setAreaSwitchKey(string value)
        {
            _areaSwitchKey = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool areaSwitchKeySpecified
        {
          get { return _areaSwitchKey != null; }
          set
          {
            // Setting true on an absent key stores string.Empty, because the getter supplies that
            // default.
            if (value == (_areaSwitchKey == null))
              _areaSwitchKey = value ? this.areaSwitchKey : (string)null;
          }
        }
        private bool ShouldSerializeareaSwitchKey() { return areaSwitchKeySpecified; }
        private void ResetareaSwitchKey() { areaSwitchKeySpecified = false; }
        /// <summary>
        /// Identifies this message type to the messaging layer through a MsgDef constant.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.CSStageSwitch;
        }
    }

    /// <summary>
    /// Server-side stage switch message: optional long and int scalars under tags 1, 2, 3 and 5, a
    /// nested DVector2 under tag 4, and a repeated DRandomTile list under tag 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCStageSwitch")]
    public class SCStageSwitch : Utils.msg_base
    {
        public SCStageSwitch() {}
        
        /// <summary>
        /// Merges target into this instance field by field in tag order; target and its tiles list
        /// must be non-null.
        /// </summary>
        public void UpdateSCStageSwitch(SCStageSwitch target)
        {
            if (target.stageIdSpecified)
            {
                this._stageId = target.stageId;
            }
            if (target.stageSnSpecified)
            {
                this._stageSn = target.stageSn;
            }
            if (target.repSnSpecified)
            {
                this._repSn = target.repSn;
            }
            // pos has no Specified flag, so presence is judged by null; the values are merged
            // through UpdateDVector2 into this message's own DVector2, and _pos is never made to
            // point at target.pos itself.
            if (target.pos != null)
            {
                // Creates the local vector lazily, only when the first non-null pos arrives.
                if (_pos == null) this._pos = new DVector2();
                this._pos.UpdateDVector2((target.pos as DVector2));
            }
            if (target.lineNumSpecified)
            {
                this._lineNum = target.lineNum;
            }
            // A non-empty source list replaces the whole local list, while an empty one keeps the
            // existing entries. Example: this holds 3 tiles; a target with 0 tiles leaves all 3,
            // and a target with 2 tiles leaves exactly those 2.
            if (target.tiles.Count > 0)
            {
            this._tiles.Clear();
            }
            for (int i = 0; i < target.tiles.Count; i++)
            {
                // Elements are appended as they are, not merged through an Update method.
                _tiles.Add(target.tiles[i]);
            }
        }
        
        /// <summary>
        /// Same nullable presence pattern as the other scalars: null is absent, and the getter
        /// returns 0.
        /// </summary>
        private long? _stageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long stageId
        {
            get { return _stageId ?? default(long); }
            set { _stageId = value; }
        }
        public long getStageId()
        {
            return _stageId ?? default(long);
        }
        public void setStageId(long value)
        {
            _stageId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stageIdSpecified
        {
          get { return _stageId != null; }
          set
          {
            // Setting true on an absent stageId stores 0L; setting false drops it from
            // serialization.
            if (value == (_stageId == null))
              _stageId = value ? this.stageId : (long?)null;
          }
        }
        private bool ShouldSerializestageId() { return stageIdSpecified; }
        private void ResetstageId() { stageIdSpecified = false; }

        private int? _stageSn;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stageSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageSn
        {
            get { return _stageSn ?? default(int); }
            set { _stageSn = value; }
        }
        public int getStageSn()
        {
            return _stageSn ?? default(int);
        }
        public void setStageSn(int value)
        {
            _stageSn = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stageSnSpecified
        {
          get { return _stageSn != null; }
          set
          {
            // Same toggle rule as the other Specified setters: an absent value becomes 0 and a
            // present value is kept.
            if (value == (_stageSn == null))
              _stageSn = value ? this.stageSn : (int?)null;
          }
        }
        private bool ShouldSerializestageSn() { return stageSnSpecified; }
        private void ResetstageSn() { stageSnSpecified = false; }

        /// <summary>
        /// Optional int under tag 3, with the same absent-means-null rule as stageSn.
        /// </summary>
        private int? _repSn;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"repSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int repSn
        {
            get { return _repSn ?? default(int); }
            set { _repSn = value; }
        }
        public int getRepSn()
        {
            return _repSn ?? default(int);
        }
        public void setRepSn(int value)
        {
            _repSn = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool repSnSpecified
        {
          get { return _repSn != null; }
          set
          {
            if (value == (_repSn == null))
              _repSn = value ? this.repSn : (int?)null;
          }
        }
        private bool ShouldSerializerepSn() { return repSnSpecified; }
        private void ResetrepSn() { repSnSpecified = false; }

        /// <summary>
        /// A null reference is the absent state; DefaultValue(null) marks null as the default for
        /// this member.
        /// </summary>
        private DVector2 _pos;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DVector2 pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        public DVector2 getPos()
        {
            return _pos;
        }
        public void setPos(DVector2 value)
        {
            _pos = value;
        }
        /// <summary>
        /// Optional int under tag 5; its getter yields 0 when the field was never received.
        /// </summary>
        private int? _lineNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lineNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lineNum
        {
            get { return _lineNum ?? default(int); }
            set { _lineNum = value; }
        }
        public int getLineNum()
        {
            return _lineNum ?? default(int);
        }
        public void setLineNum(int value)
        {
            _lineNum = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lineNumSpecified
        {
          get { return _lineNum != null; }
          set
          {
            if (value == (_lineNum == null))
              _lineNum = value ? this.lineNum : (int?)null;
          }
        }
        private bool ShouldSerializelineNum() { return lineNumSpecified; }
        private void ResetlineNum() { lineNumSpecified = false; }

        /// <summary>
        /// Readonly and never null, exposed through a get-only property, so callers and the
        /// deserializer add to this same list instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DRandomTile> _tiles = new global::System.Collections.Generic.List<DRandomTile>();
        /// <summary>
        /// Repeated field with no IsRequired flag; an empty list contributes no tag 6 entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"tiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRandomTile> tiles
        {
            get { return _tiles; }
        }
        public override int _msgid()
        {
            return MsgDef.SCStageSwitch;
        }
    }

    /// <summary>
    /// Server-side notice carrying one required int; it has no presence tracking, no
    /// ShouldSerialize pair and no merge rules.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCStageSwitchPrepare")]
    public class SCStageSwitchPrepare : Utils.msg_base
    {
        public SCStageSwitchPrepare() {}
        
        /// <summary>
        /// Copies unconditionally, because a plain int always has a value; a target left at 0
        /// overwrites any earlier stageSn.
        /// </summary>
        public void UpdateSCStageSwitchPrepare(SCStageSwitchPrepare target)
        {
            this._stageSn = target.stageSn;
        }
        
        /// <summary>
        /// Plain int rather than nullable, so an unset value cannot be told apart from 0.
        /// </summary>
        private int _stageSn;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when its value is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stageSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageSn
        {
            get { return _stageSn; }
            set { _stageSn = value; }
        }
        public int getStageSn()
        {
            return _stageSn;
        }
        public void setStageSn(int value)
        {
            _stageSn = value;
        }
        public override int _msgid()
        {
            return MsgDef.SCStageSwitchPrepare;
        }
    }

    /// <summary>
    /// Client-side move message: optional object id, nested start position, repeated end positions,
    /// and a nested 2D direction.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSStageMove")]
    public class CSStageMove : Utils.msg_base
    {
        public CSStageMove() {}
        
        /// <summary>
        /// Follows the same merge rules as SCStageSwitch: the scalar is copied if specified, nested
        /// vectors are merged into lazily created own instances, and the list is replaced only by a
        /// non-empty source.
        /// </summary>
        public void UpdateCSStageMove(CSStageMove target)
        {
            if (target.objIdSpecified)
            {
                this._objId = target.objId;
            }
            if (target.posBegin != null)
            {
                // Lazy creation keeps _posBegin null, and so absent, until a source actually
                // carries a start position.
                if (_posBegin == null) this._posBegin = new DVector3();
                this._posBegin.UpdateDVector3((target.posBegin as DVector3));
            }
            // An empty target posEnd list cannot clear existing end points through this method;
            // callers must call Clear on posEnd directly.
            if (target.posEnd.Count > 0)
            {
            this._posEnd.Clear();
            }
            for (int i = 0; i < target.posEnd.Count; i++)
            {
                _posEnd.Add(target.posEnd[i]);
            }
            // dir is merged last; a null target.dir leaves any existing direction unchanged.
            if (target.dir != null)
            {
                if (_dir == null) this._dir = new DVector2();
                this._dir.UpdateDVector2((target.dir as DVector2));
            }
        }
        
        private long? _objId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long objId
        {
            get { return _objId ?? default(long); }
            set { _objId = value; }
        }
        public long getObjId()
        {
            return _objId ?? default(long);
        }
        public void setObjId(long value)
        {
            _objId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool objIdSpecified
        {
          get { return _objId != null; }
          set
          {
            if (value == (_objId == null))
              _objId = value ? this.objId : (long?)null;
          }
        }
        private bool ShouldSerializeobjId() { return objIdSpecified; }
        private void ResetobjId() { objIdSpecified = false; }

        private DVector3 _posBegin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posBegin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DVector3 posBegin
        {
            get { return _posBegin; }
            set { _posBegin = value; }
        }
        public DVector3 getPosBegin()
        {
            return _posBegin;
        }
        public void setPosBegin(DVector3 value)
        {
            _posBegin = value;
        }
        /// <summary>
        /// Here posEnd is a repeated DVector3 list, unlike the stop messages, where posEnd is a
        /// single DVector2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DVector3> _posEnd = new global::System.Collections.Generic.List<DVector3>();
        [global::ProtoBuf.ProtoMember(3, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DVector3> posEnd
        {
            get { return _posEnd; }
        }
        private DVector2 _dir;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DVector2 dir
        {
            get { return _dir; }
            set { _dir = value; }
        }
        public DVector2 getDir()
        {
            return _dir;
        }
        public void setDir(DVector2 value)
        {
            _dir = value;
        }
        public override int _msgid()
        {
            return MsgDef.CSStageMove;
        }
    }

    /// <summary>
    /// Server-side counterpart of CSStageMove with identical tags, types and merge logic, so its
    /// wire layout matches; only the id returned by _msgid differs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCStageMove")]
    public class SCStageMove : Utils.msg_base
    {
        public SCStageMove() {}
        
        /// <summary>
        /// target must be non-null, and its posEnd list is always non-null because it is a readonly
        /// initialized field.
        /// </summary>
        public void UpdateSCStageMove(SCStageMove target)
        {
            if (target.objIdSpecified)
            {
                this._objId = target.objId;
            }
            if (target.posBegin != null)
            {
                if (_posBegin == null) this._posBegin = new DVector3();
                this._posBegin.UpdateDVector3((target.posBegin as DVector3));
            }
            // Same replace-only-when-non-empty rule as CSStageMove.
            if (target.posEnd.Count > 0)
            {
            this._posEnd.Clear();
            }
            for (int i = 0; i < target.posEnd.Count; i++)
            {
                _posEnd.Add(target.posEnd[i]);
            }
            if (target.dir != null)
            {
                if (_dir == null) this._dir = new DVector2();
                this._dir.UpdateDVector2((target.dir as DVector2));
            }
        }
        
        /// <summary>
        /// Optional long under tag 1; objIdSpecified distinguishes an explicit id of 0 from no id.
        /// </summary>
        private long? _objId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long objId
        {
            get { return _objId ?? default(long); }
            set { _objId = value; }
        }
        public long getObjId()
        {
            return _objId ?? default(long);
        }
        public void setObjId(long value)
        {
            _objId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool objIdSpecified
        {
          get { return _objId != null; }
          set
          {
            if (value == (_objId == null))
              _objId = value ? this.objId : (long?)null;
          }
        }
        private bool ShouldSerializeobjId() { return objIdSpecified; }
        private void ResetobjId() { objIdSpecified = false; }

        private DVector3 _posBegin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posBegin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DVector3 posBegin
        {
            get { return _posBegin; }
            set { _posBegin = value; }
        }
        public DVector3 getPosBegin()
        {
            return _posBegin;
        }
        public void setPosBegin(DVector3 value)
        {
            _posBegin = value;
        }
        private readonly global::System.Collections.Generic.List<DVector3> _posEnd = new global::System.Collections.Generic.List<DVector3>();
        [global::ProtoBuf.ProtoMember(3, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DVector3> posEnd
        {
            get { return _posEnd; }
        }
        private DVector2 _dir;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DVector2 dir
        {
            get { return _dir; }
            set { _dir = value; }
        }
        public DVector2 getDir()
        {
            return _dir;
        }
        public void setDir(DVector2 value)
        {
            _dir = value;
        }
        public override int _msgid()
        {
            return MsgDef.SCStageMove;
        }
    }

    /// <summary>
    /// Client-side stop message: an optional long sender id under tag 1 and a single optional
    /// DVector2 end position under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSStageMoveStop")]
    public class CSStageMoveStop : Utils.msg_base
    {
        public CSStageMoveStop() {}
        
        /// <summary>
        /// Copies sendId only when present, and merges posEnd into its own lazily created vector
        /// only when target.posEnd is non-null.
        /// </summary>
        public void UpdateCSStageMoveStop(CSStageMoveStop target)
        {
            if (target.sendIdSpecified)
            {
                this._sendId = target.sendId;
            }
            if (target.posEnd != null)
            {
                if (_posEnd == null) this._posEnd = new DVector2();
                this._posEnd.UpdateDVector2((target.posEnd as DVector2));
            }
        }
        
        private long? _sendId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sendId
        {
            get { return _sendId ?? default(long); }
            set { _sendId = value; }
        }
        public long getSendId()
        {
            return _sendId ?? default(long);
        }
        public void setSendId(long value)
        {
            _sendId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sendIdSpecified
        {
          get { return _sendId != null; }
          set
          {
            // Turning sendIdSpecified on for an absent id stores 0L; turning it off clears the
            // field.
            if (value == (_sendId == null))
              _sendId = value ? this.sendId : (long?)null;
          }
        }
        private bool ShouldSerializesendId() { return sendIdSpecified; }
        private void ResetsendId() { sendIdSpecified = false; }

        /// <summary>
        /// Null means no end position; a present value is serialized as a nested message under tag
        /// 2.
        /// </summary>
        private DVector2 _posEnd;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DVector2 posEnd
        {
            get { return _posEnd; }
            set { _posEnd = value; }
        }
        public DVector2 getPosEnd()
        {
            return _posEnd;
        }
        public void setPosEnd(DVector2 value)
        {
            _posEnd = value;
        }
        public override int _msgid()
        {
            return MsgDef.CSStageMoveStop;
        }
    }

    /// <summary>
    /// Server-side stop message whose tags and types match CSStageMoveStop, with the tag 1 long
    /// named objId instead of sendId, so both parse the same bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCStageMoveStop")]
    public class SCStageMoveStop : Utils.msg_base
    {
        public SCStageMoveStop() {}
        
        /// <summary>
        /// Merge rules match UpdateCSStageMoveStop: the id is copied only if specified, and posEnd
        /// is merged into an own instance only when non-null.
        /// </summary>
        public void UpdateSCStageMoveStop(SCStageMoveStop target)
        {
            if (target.objIdSpecified)
            {
                this._objId = target.objId;
            }
            if (target.posEnd != null)
            {
                if (_posEnd == null) this._posEnd = new DVector2();
                this._posEnd.UpdateDVector2((target.posEnd as DVector2));
            }
        }
        
        /// <summary>
        /// Optional long under tag 1; the getter returns 0 when absent.
        /// </summary>
        private long? _objId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long objId
        {
            get { return _objId ?? default(long); }
            set { _objId = value; }
        }
        public long getObjId()
        {
            return _objId ?? default(long);
        }
        public void setObjId(long value)
        {
            _objId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool objIdSpecified
        {
          get { return _objId != null; }
          set
          {
            if (value == (_objId == null))
              _objId = value ? this.objId : (long?)null;
          }
        }
        private bool ShouldSerializeobjId() { return objIdSpecified; }
        private void ResetobjId() { objIdSpecified = false; }

        /// <summary>
        /// A single DVector2, so merging through Update overwrites vector fields rather than
        /// appending.
        /// </summary>
        private DVector2 _posEnd;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DVector2 posEnd
        {
            get { return _posEnd; }
            set { _posEnd = value; }
        }
        public DVector2 getPosEnd()
        {
            return _posEnd;
        }
        public void setPosEnd(DVector2 value)
        {
            _posEnd = value;
        }
        /// <summary>
        /// Returns the MsgDef constant for this type, distinct from the one CSStageMoveStop returns
        /// despite the identical field layout.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCStageMoveStop;
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
