/*
 * Defines network message and data classes that protobuf-net serializes through their
 * ProtoContract and ProtoMember attributes, and every class derives from Utils.msg_base. Each
 * class keeps its data in private fields that are exposed twice: once as a property that carries
 * the wire tag, and once as a getX/setX method pair over the same field. Each UpdateX method
 * merges another instance into this one. Required scalars are overwritten, optional scalars are
 * copied only when the source marks them specified, and nested messages are created if absent and
 * then merged in place through their own Update method. Optional scalars live in nullable fields,
 * so the Specified properties and ShouldSerialize/Reset methods can tell an unset field from one
 * set to zero; all classes but DPersonBox also override _msgid to return a MsgDef constant.
 */
namespace msg {
  /// <summary>
        /// 场景对象信息变更
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCStageObjectInfoChange")]
        public class SCStageObjectInfoChange : global::Utils.msg_base {
            /// <summary>
            /// Gives protobuf-net a parameterless constructor, which it uses to build the instance
            /// before filling in fields. A new instance starts with obj null, so code reading obj
            /// must handle the empty case.
            /// </summary>
            public SCStageObjectInfoChange() {}
            
            /// <summary>
            /// Merges target into this message without replacing the obj reference. When target.obj
            /// is null, the current _obj is kept unchanged. Otherwise an empty DStageObject is
            /// created if needed, and UpdateDStageObject copies into it. target itself must be
            /// non-null, since reading target.obj on a null reference throws
            /// NullReferenceException.
            /// </summary>
            public void UpdateSCStageObjectInfoChange(SCStageObjectInfoChange target) {
                if(target.obj != null) {
                    if(_obj == null) {
                        // Created only on the first merge that brings an object, so
                        // UpdateDStageObject has an instance to write into. Later merges reuse the
                        // same instance, so code already holding obj sees the updated values.
                        _obj = new msg.DStageObject();
                    }
                    _obj.UpdateDStageObject(target.obj);
                }
            }
        
        /// <summary>
                    /// 场景对象数据
                    /// </summary>
                    private msg.DStageObject _obj;
                    /// <summary>
                    /// Tag 1 is optional and DefaultValue(null) is set, so protobuf-net writes
                    /// nothing when obj is null and the message body is then empty.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"obj", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    [global::System.ComponentModel.DefaultValue(null)]
                    public msg.DStageObject obj {
                      get { return _obj; }
                      // The setter stores the given reference as is, so unlike the Update method
                      // it shares the DStageObject with the caller and also accepts null.
                      set { _obj = value; }
                    }
            
                  /// <summary>
                  /// getObj and setObj read and write the same _obj field as the obj property, so
                  /// both forms see each other's changes.
                  /// </summary>
                  public msg.DStageObject getObj() {
                    return _obj;
                  }
                  public void setObj(msg.DStageObject value) {
                    _obj = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                // Overrides _msgid from msg_base, so the id can be read through a base-class
                // reference without knowing the concrete message class.
                return MsgDef.SCStageObjectInfoChange;
            }
            
        }
        /// <summary>
        ///  GW --> RS 对象头顶气泡类消息
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCInfoBubbling")]
        public class SCInfoBubbling : global::Utils.msg_base {
            /// <summary>
            /// A new instance has objId 0, info null and time unspecified until a setter, Update or
            /// deserialization fills them.
            /// </summary>
            public SCInfoBubbling() {}
            
            /// <summary>
            /// Copies objId and info unconditionally because both are required on the wire. time is
            /// copied only when target.timeSpecified is true. Example: this.time is 30 and target
            /// has no time, so after the call time is still 30 and timeSpecified is still true.
            /// </summary>
            public void UpdateSCInfoBubbling(SCInfoBubbling target) {
                _objId = target.objId;
                // Strings are immutable, so sharing the reference with target is enough. A null
                // info in target is copied across as null.
                _info = target.info;
                // Reads target.timeSpecified rather than target.time, because time reads 0 both
                // when unset and when set to 0.
                if(target.timeSpecified) {
                    _time = target.time;
                }
            }
        
        /// <summary>
                    /// 对象id
                    /// </summary>
                    private long _objId;
                    /// <summary>
                    /// IsRequired = true makes protobuf-net write objId even when it is 0.
                    /// TwosComplement stores it as a plain varint, so a negative id takes ten bytes
                    /// on the wire.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
        
        
        /// <summary>
                    /// 气泡信息
                    /// </summary>
                    private string _info;
                    /// <summary>
                    /// Tag 2 is a required string, encoded as a length-delimited UTF-8 field.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public string info {
                      get { return _info; }
                      set { _info = value; }
                    }
            
                  public string getInfo() {
                    return _info;
                  }
                  public void setInfo(string value) {
                    _info = value;
                  }
              
        
        
        /// <summary>
                    /// 气泡显示类型
                    /// </summary>
                    private long? _time;
                    /// <summary>
                    /// Optional tag 3. The backing field is long?, so null means the field is
                    /// absent, and ShouldSerializetime reports that to protobuf-net. Assigning any
                    /// value through the property, 0 included, marks the field as specified.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long time {
                      // Reading an unset time yields 0, the same as a time that was sent as 0;
                      // timeSpecified is the only way to tell them apart.
                      get { return _time ?? default(long); }
                      set { _time = value; }
                    }
            
                  public long getTime() {
                    return _time ?? default(long);
                  }
                  public void setTime(long value) {
                    _time = value;
                  }
                    /// <summary>
                    /// XmlIgnore and Browsable(false) keep this helper out of XML serialization and
                    /// designer property grids. It is read by UpdateSCInfoBubbling and by
                    /// ShouldSerializetime.
                    /// </summary>
                    [global::System.Xml.Serialization.XmlIgnore]
                    [global::System.ComponentModel.Browsable(false)]
                    public bool timeSpecified {
                      get { return _time != null; }
                      set {
                        // Changes the field only when the request differs from the current state.
                        // Setting true while _time is null assigns time, which reads 0, so the
                        // field becomes a specified 0. Setting false while _time is 5 clears it to
                        // null. Setting true on 5, or false on null, leaves it unchanged.
                        if (value == (_time == null)) _time = value ? time : default(long?);
                      }
                    }
                    /// <summary>
                    /// protobuf-net and System.ComponentModel find ShouldSerialize&lt;Name&gt; and
                    /// Reset&lt;Name&gt; by naming convention. Both forward to timeSpecified, so an
                    /// unset time is not written, and a reset returns it to unset.
                    /// </summary>
                    private bool ShouldSerializetime() { return timeSpecified; }
                    private void Resettime() { timeSpecified = false; }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCInfoBubbling;
            }
            
        }
        /// <summary>
        /// Carries an area config number and an enter/leave flag. Both fields are required, so the
        /// class has no nullable fields and no Specified helpers.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSSneakUpdate")]
        public class CSSneakUpdate : global::Utils.msg_base {
            public CSSneakUpdate() {}
            
            /// <summary>
            /// A straight copy of two value-type fields, so this instance keeps no link to target
            /// afterwards. target must be non-null.
            /// </summary>
            public void UpdateCSSneakUpdate(CSSneakUpdate target) {
                _areaSn = target.areaSn;
                _enterOrLeave = target.enterOrLeave;
            }
        
        /// <summary>
                    /// 区域配置编号
                    /// </summary>
                    private int _areaSn;
                    /// <summary>
                    /// Tag 1 as a TwosComplement varint. Values 0 through 127 fit in one byte after
                    /// the tag, while a negative number takes ten.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"areaSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int areaSn {
                      get { return _areaSn; }
                      set { _areaSn = value; }
                    }
            
                  public int getAreaSn() {
                    return _areaSn;
                  }
                  public void setAreaSn(int value) {
                    _areaSn = value;
                  }
              
        
        
        /// <summary>
                    /// 进出标识
                    /// </summary>
                    private bool _enterOrLeave;
                    /// <summary>
                    /// A required bool is written even when false, so the receiver always gets an
                    /// explicit flag. true and false encode as varint 1 and 0.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enterOrLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public bool enterOrLeave {
                      get { return _enterOrLeave; }
                      set { _enterOrLeave = value; }
                    }
            
                  public bool getEnterOrLeave() {
                    return _enterOrLeave;
                  }
                  public void setEnterOrLeave(bool value) {
                    _enterOrLeave = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSSneakUpdate;
            }
            
        }
        /// <summary>
        /// 潜行状态消息
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCSneakUpdate")]
        public class SCSneakUpdate : global::Utils.msg_base {
            /// <summary>
            /// Holds the same area number and flag as CSSneakUpdate, but adds objId first, so the
            /// tags shift: objId 1, areaSn 2, enterOrLeave 3. Bytes of one class therefore do not
            /// parse field for field as the other.
            /// </summary>
            public SCSneakUpdate() {}
            
            /// <summary>
            /// Overwrites all three required fields from target. There is no partial update, so a 0
            /// or false in target replaces whatever this instance held.
            /// </summary>
            public void UpdateSCSneakUpdate(SCSneakUpdate target) {
                _objId = target.objId;
                _areaSn = target.areaSn;
                _enterOrLeave = target.enterOrLeave;
            }
        
        /// <summary>
                    /// 角色,monster对象ID
                    /// </summary>
                    private long _objId;
                    /// <summary>
                    /// The object id is a required varint at tag 1, written even when 0.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
        
        
        /// <summary>
                    /// 区域配置编号
                    /// </summary>
                    private int _areaSn;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"areaSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int areaSn {
                      get { return _areaSn; }
                      set { _areaSn = value; }
                    }
            
                  public int getAreaSn() {
                    return _areaSn;
                  }
                  public void setAreaSn(int value) {
                    _areaSn = value;
                  }
              
        
        
        /// <summary>
                    /// 进出标识
                    /// </summary>
                    private bool _enterOrLeave;
                    /// <summary>
                    /// Tag 3 here, against tag 2 in CSSneakUpdate for the field of the same name.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"enterOrLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public bool enterOrLeave {
                      get { return _enterOrLeave; }
                      set { _enterOrLeave = value; }
                    }
            
                  public bool getEnterOrLeave() {
                    return _enterOrLeave;
                  }
                  public void setEnterOrLeave(bool value) {
                    _enterOrLeave = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCSneakUpdate;
            }
            
        }
        /// <summary>
        /// 箱子信息数据
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DPersonBox")]
        public class DPersonBox : global::Utils.msg_base {
            /// <summary>
            /// Holds one optional box config number and, unlike the surrounding message classes,
            /// overrides no _msgid.
            /// </summary>
            public DPersonBox() {}
            
            /// <summary>
            /// Copies boxSn only when target has it specified, so merging an empty DPersonBox
            /// changes nothing. Example: this.boxSn is 7 and target is unset, so boxSn stays 7. If
            /// target has boxSn set to 0, boxSn becomes 0 and stays specified.
            /// </summary>
            public void UpdateDPersonBox(DPersonBox target) {
                if(target.boxSnSpecified) {
                    _boxSn = target.boxSn;
                }
            }
        
        
        
        /// <summary>
                    /// 箱子配置表id,对应TreasureBox
                    /// </summary>
                    private int? _boxSn;
                    /// <summary>
                    /// The backing field is nullable so that a sent 0 and an absent value differ.
                    /// The property hides this and returns 0 for both.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boxSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int boxSn {
                      get { return _boxSn ?? default(int); }
                      set { _boxSn = value; }
                    }
            
                  public int getBoxSn() {
                    return _boxSn ?? default(int);
                  }
                  public void setBoxSn(int value) {
                    _boxSn = value;
                  }
                    [global::System.Xml.Serialization.XmlIgnore]
                    [global::System.ComponentModel.Browsable(false)]
                    public bool boxSnSpecified {
                      get { return _boxSn != null; }
                      set {
                        // Setting true on an unset box stores 0 as a real value that will be
                        // serialized. Setting false drops any value back to null, so the field is
                        // left off the wire.
                        if (value == (_boxSn == null)) _boxSn = value ? boxSn : default(int?);
                      }
                    }
                    /// <summary>
                    /// Lets protobuf-net skip boxSn when it is null. ResetboxSn clears it through
                    /// the same Specified setter.
                    /// </summary>
                    private bool ShouldSerializeboxSn() { return boxSnSpecified; }
                    private void ResetboxSn() { boxSnSpecified = false; }
              
        }
        #region 宝箱
        /// <summary>
        /// [cs]宝箱点击消息
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSPickUpTouch")]
        public class CSPickUpTouch : global::Utils.msg_base {
            /// <summary>
            /// Holds a single required id, so a serialized instance carries exactly one varint
            /// field with tag 1.
            /// </summary>
            public CSPickUpTouch() {}
            
            /// <summary>
            /// A plain copy of the one field; a 0 in target overwrites any id held here.
            /// </summary>
            public void UpdateCSPickUpTouch(CSPickUpTouch target) {
                _objId = target.objId;
            }
        
        /// <summary>
                    /// 宝箱ID
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSPickUpTouch;
            }
            
        }
        /// <summary>
        /// [sc]宝箱被点击返回消息
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPickUpTouch")]
        public class SCPickUpTouch : global::Utils.msg_base {
            /// <summary>
            /// Has the same single-field layout and tag as CSPickUpTouch, so bytes of one parse as
            /// the other. Only the id returned by _msgid differs.
            /// </summary>
            public SCPickUpTouch() {}
            
            /// <summary>
            /// Overwrites objId from target. target must be non-null.
            /// </summary>
            public void UpdateSCPickUpTouch(SCPickUpTouch target) {
                _objId = target.objId;
            }
        
        /// <summary>
                    /// 宝箱ID
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCPickUpTouch;
            }
            
        }
        /// <summary>
        /// [cs]宝箱开始操作
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTreasureBoxBegin")]
        public class CSTreasureBoxBegin : global::Utils.msg_base {
            /// <summary>
            /// Two required long ids at tags 1 and 2. SCTreasureBoxBegin and CSTreasureBoxEnd use
            /// the identical layout.
            /// </summary>
            public CSTreasureBoxBegin() {}
            
            /// <summary>
            /// Copies both ids. Since both are required there is no Specified check, and a 0 in
            /// target overwrites a non-zero value here.
            /// </summary>
            public void UpdateCSTreasureBoxBegin(CSTreasureBoxBegin target) {
                _objId = target.objId;
                _itemId = target.itemId;
            }
        
        /// <summary>
                    /// 宝箱ID
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
        
        
        /// <summary>
                    /// 要GET的道具的instId
                    /// </summary>
                    private long _itemId;
                    /// <summary>
                    /// Required even when 0, so the item id is always present in the serialized
                    /// bytes.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long itemId {
                      get { return _itemId; }
                      set { _itemId = value; }
                    }
            
                  public long getItemId() {
                    return _itemId;
                  }
                  public void setItemId(long value) {
                    _itemId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSTreasureBoxBegin;
            }
            
        }
        /// <summary>
        /// [sc]服务器的回复
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCTreasureBoxBegin")]
        public class SCTreasureBoxBegin : global::Utils.msg_base {
            /// <summary>
            /// Mirrors CSTreasureBoxBegin field for field. The two classes differ only in their
            /// _msgid value.
            /// </summary>
            public SCTreasureBoxBegin() {}
            
            /// <summary>
            /// Overwrites objId and itemId with target's values. Neither depends on the other, so
            /// the order of the two assignments does not matter.
            /// </summary>
            public void UpdateSCTreasureBoxBegin(SCTreasureBoxBegin target) {
                _objId = target.objId;
                _itemId = target.itemId;
            }
        
        /// <summary>
                    /// 宝箱ID
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
        
        
        /// <summary>
                    /// 要GET的道具的instId
                    /// </summary>
                    private long _itemId;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long itemId {
                      get { return _itemId; }
                      set { _itemId = value; }
                    }
            
                  public long getItemId() {
                    return _itemId;
                  }
                  public void setItemId(long value) {
                    _itemId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCTreasureBoxBegin;
            }
            
        }
        /// <summary>
        /// [cs]宝箱操作结束
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTreasureBoxEnd")]
        public class CSTreasureBoxEnd : global::Utils.msg_base {
            /// <summary>
            /// Starts with both ids at 0 until they are set or deserialized.
            /// </summary>
            public CSTreasureBoxEnd() {}
            
            /// <summary>
            /// Copies both required ids unconditionally from target, which must be non-null.
            /// </summary>
            public void UpdateCSTreasureBoxEnd(CSTreasureBoxEnd target) {
                _objId = target.objId;
                _itemId = target.itemId;
            }
        
        /// <summary>
                    /// 宝箱ID
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
        
        
        /// <summary>
                    /// 要GET的道具的instId
                    /// </summary>
                    private long _itemId;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long itemId {
                      get { return _itemId; }
                      set { _itemId = value; }
                    }
            
                  public long getItemId() {
                    return _itemId;
                  }
                  public void setItemId(long value) {
                    _itemId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSTreasureBoxEnd;
            }
            
        }
        /// <summary>
        /// [sc]宝箱操作结束回复
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCTreasureBoxEnd")]
        public class SCTreasureBoxEnd : global::Utils.msg_base {
            /// <summary>
            /// result takes tag 1 and objId takes tag 2, the reverse of the objId-first order in
            /// the other box messages, so these layouts are not interchangeable.
            /// </summary>
            public SCTreasureBoxEnd() {}
            
            /// <summary>
            /// Overwrites result and objId from target. Both are required, so neither is skipped.
            /// </summary>
            public void UpdateSCTreasureBoxEnd(SCTreasureBoxEnd target) {
                _result = target.result;
                _objId = target.objId;
            }
        
        /// <summary>
                    /// 0--操作成功，1--操作失败
                    /// </summary>
                    private int _result;
                    /// <summary>
                    /// Stored as a plain int. Values other than 0 and 1 pass through Update and
                    /// serialization unchanged.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int result {
                      get { return _result; }
                      set { _result = value; }
                    }
            
                  public int getResult() {
                    return _result;
                  }
                  public void setResult(int value) {
                    _result = value;
                  }
              
        
        
        /// <summary>
                    /// 打开的宝箱对象ID号
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCTreasureBoxEnd;
            }
            
        }
        /// <summary>
        /// [cs]拾取/开箱被打断
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSPickupInterrupt")]
        public class CSPickupInterrupt : global::Utils.msg_base {
            /// <summary>
            /// Holds one required id at tag 1. Unlike the box begin and end requests, it has no
            /// item id.
            /// </summary>
            public CSPickupInterrupt() {}
            
            /// <summary>
            /// Copies the single id from target.
            /// </summary>
            public void UpdateCSPickupInterrupt(CSPickupInterrupt target) {
                _objId = target.objId;
            }
        
        /// <summary>
                    /// 宝箱ID
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSPickupInterrupt;
            }
            
        }
        /// <summary>
        /// [cs]角色移动方式切换
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSChangeMoveType")]
        public class CSChangeMoveType : global::Utils.msg_base {
            /// <summary>
            /// Holds a move type and a float radius, both required, so Update has no Specified
            /// checks.
            /// </summary>
            public CSChangeMoveType() {}
            
            /// <summary>
            /// Copies the enum and the float. An EMoveType value that matches none of the enum's
            /// named members is still copied as is.
            /// </summary>
            public void UpdateCSChangeMoveType(CSChangeMoveType target) {
                _type = target.type;
                _rockerRange = target.rockerRange;
            }
        
        /// <summary>
                    /// 运动方式
                    /// </summary>
                    private msg.EMoveType _type;
                    /// <summary>
                    /// The enum is written as its integer value in varint form.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public msg.EMoveType type {
                      get { return _type; }
                      set { _type = value; }
                    }
            
                  public msg.EMoveType getType() {
                    return _type;
                  }
                  public void setType(msg.EMoveType value) {
                    _type = value;
                  }
              
        
        
        /// <summary>
                    /// 摇杆类型角色半径，单位厘米
                    /// </summary>
                    private float _rockerRange;
                    /// <summary>
                    /// FixedSize writes the float as four bytes whatever its value, so 150.0 and 0
                    /// both cost four bytes plus the tag.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rockerRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                    public float rockerRange {
                      get { return _rockerRange; }
                      set { _rockerRange = value; }
                    }
            
                  public float getRockerRange() {
                    return _rockerRange;
                  }
                  public void setRockerRange(float value) {
                    _rockerRange = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSChangeMoveType;
            }
            
        }
        /// <summary>
        /// [sc]角色移动方式切换
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCChangeMoveType")]
        public class SCChangeMoveType : global::Utils.msg_base {
            /// <summary>
            /// Holds the same type and radius as CSChangeMoveType, with objId inserted first, so
            /// the tags become objId 1, type 2, rockerRange 3.
            /// </summary>
            public SCChangeMoveType() {}
            
            /// <summary>
            /// Overwrites all three fields. Floats are copied bit for bit, so NaN or negative radii
            /// pass through unchanged.
            /// </summary>
            public void UpdateSCChangeMoveType(SCChangeMoveType target) {
                _objId = target.objId;
                _type = target.type;
                _rockerRange = target.rockerRange;
            }
        
        /// <summary>
                    /// 角色对象id
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
        
        
        /// <summary>
                    /// 运动方式
                    /// </summary>
                    private msg.EMoveType _type;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public msg.EMoveType type {
                      get { return _type; }
                      set { _type = value; }
                    }
            
                  public msg.EMoveType getType() {
                    return _type;
                  }
                  public void setType(msg.EMoveType value) {
                    _type = value;
                  }
              
        
        
        /// <summary>
                    /// 摇杆类型角色半径，单位厘米
                    /// </summary>
                    private float _rockerRange;
                    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rockerRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                    public float rockerRange {
                      get { return _rockerRange; }
                      set { _rockerRange = value; }
                    }
            
                  public float getRockerRange() {
                    return _rockerRange;
                  }
                  public void setRockerRange(float value) {
                    _rockerRange = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCChangeMoveType;
            }
            
        }
        /// <summary>
        /// Holds a single required target id at tag 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSMarkObjUpdate")]
        public class CSMarkObjUpdate : global::Utils.msg_base {
            public CSMarkObjUpdate() {}
            
            /// <summary>
            /// Copies targetId from target, with no check that the id is non-zero.
            /// </summary>
            public void UpdateCSMarkObjUpdate(CSMarkObjUpdate target) {
                _targetId = target.targetId;
            }
        
        /// <summary>
                    /// 目标对象Id
                    /// </summary>
                    private long _targetId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long targetId {
                      get { return _targetId; }
                      set { _targetId = value; }
                    }
            
                  public long getTargetId() {
                    return _targetId;
                  }
                  public void setTargetId(long value) {
                    _targetId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSMarkObjUpdate;
            }
            
        }
        /// <summary>
        /// 标记对象变更消息
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCMarkObjUpdate")]
        public class SCMarkObjUpdate : global::Utils.msg_base {
            /// <summary>
            /// Pairs objId at tag 1 with targetId at tag 2, both required.
            /// </summary>
            public SCMarkObjUpdate() {}
            
            /// <summary>
            /// Overwrites both ids from target; a 0 in target replaces any earlier id.
            /// </summary>
            public void UpdateSCMarkObjUpdate(SCMarkObjUpdate target) {
                _objId = target.objId;
                _targetId = target.targetId;
            }
        
        /// <summary>
                    /// 对象Id
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
        
        
        /// <summary>
                    /// 目标对象Id
                    /// </summary>
                    private long _targetId;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long targetId {
                      get { return _targetId; }
                      set { _targetId = value; }
                    }
            
                  public long getTargetId() {
                    return _targetId;
                  }
                  public void setTargetId(long value) {
                    _targetId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCMarkObjUpdate;
            }
            
        }
        /// <summary>
        /// Carries a DVector2 direction as a nested message. Update merges into the existing vector
        /// rather than replacing it.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSMarkDirUpdate")]
        public class CSMarkDirUpdate : global::Utils.msg_base {
            public CSMarkDirUpdate() {}
            
            /// <summary>
            /// targetDir is required on the wire, but Update still tolerates a null
            /// target.targetDir and keeps the current direction in that case. Otherwise an empty
            /// DVector2 is created on first use, and UpdateDVector2 copies into it.
            /// </summary>
            public void UpdateCSMarkDirUpdate(CSMarkDirUpdate target) {
                if(target.targetDir != null) {
                    if(_targetDir == null) {
                        _targetDir = new msg.DVector2();
                    }
                    _targetDir.UpdateDVector2(target.targetDir);
                }
            }
        
        /// <summary>
                    /// 标记方向
                    /// </summary>
                    private msg.DVector2 _targetDir;
                    /// <summary>
                    /// A required nested message at tag 1, written as a length-delimited
                    /// sub-message. In memory it is still a reference, so the setter and
                    /// setTargetDir can store null.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetDir", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public msg.DVector2 targetDir {
                      get { return _targetDir; }
                      set { _targetDir = value; }
                    }
            
                  public msg.DVector2 getTargetDir() {
                    return _targetDir;
                  }
                  /// <summary>
                  /// Stores the caller's DVector2 reference directly, so later changes through that
                  /// reference also change this message.
                  /// </summary>
                  public void setTargetDir(msg.DVector2 value) {
                    _targetDir = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSMarkDirUpdate;
            }
            
        }
        /// <summary>
        /// 标记方向变更消息
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCMarkDirUpdate")]
        public class SCMarkDirUpdate : global::Utils.msg_base {
            public SCMarkDirUpdate() {}
            
            /// <summary>
            /// objId is always overwritten, while targetDir is merged only when target has one.
            /// Example: target has objId 9 and a null direction, so the id becomes 9 and the old
            /// direction stays.
            /// </summary>
            public void UpdateSCMarkDirUpdate(SCMarkDirUpdate target) {
                _objId = target.objId;
                if(target.targetDir != null) {
                    if(_targetDir == null) {
                        // Created only when this message has no vector yet, so repeated merges
                        // keep one DVector2 instance.
                        _targetDir = new msg.DVector2();
                    }
                    _targetDir.UpdateDVector2(target.targetDir);
                }
            }
        
        /// <summary>
                    /// 对象Id
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
        
        
        /// <summary>
                    /// 目标方向
                    /// </summary>
                    private msg.DVector2 _targetDir;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"targetDir", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public msg.DVector2 targetDir {
                      get { return _targetDir; }
                      set { _targetDir = value; }
                    }
            
                  public msg.DVector2 getTargetDir() {
                    return _targetDir;
                  }
                  public void setTargetDir(msg.DVector2 value) {
                    _targetDir = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCMarkDirUpdate;
            }
            
        }
        /// <summary>
        /// 怪物触发表现的表现同步
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCMonsterActionSync")]
        public class SCMonsterActionSync : global::Utils.msg_base {
            /// <summary>
            /// The action type is carried as a string, so any text, empty or null included, passes
            /// through Update and the properties unchanged.
            /// </summary>
            public SCMonsterActionSync() {}
            
            /// <summary>
            /// Copies the id and the string reference; strings are immutable, so no copy of the
            /// text is made.
            /// </summary>
            public void UpdateSCMonsterActionSync(SCMonsterActionSync target) {
                _objId = target.objId;
                _actionType = target.actionType;
            }
        
        /// <summary>
                    /// 对象ID
                    /// </summary>
                    private long _objId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long objId {
                      get { return _objId; }
                      set { _objId = value; }
                    }
            
                  public long getObjId() {
                    return _objId;
                  }
                  public void setObjId(long value) {
                    _objId = value;
                  }
              
        
        
        /// <summary>
                    /// 动作类型
                    /// </summary>
                    private string _actionType;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"actionType", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public string actionType {
                      get { return _actionType; }
                      set { _actionType = value; }
                    }
            
                  public string getActionType() {
                    return _actionType;
                  }
                  public void setActionType(string value) {
                    _actionType = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCMonsterActionSync;
            }
            
        }
        #endregion
        /// <summary>
        /// Holds one required long config id at tag 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSConfirmTransfer")]
        public class CSConfirmTransfer : global::Utils.msg_base {
            public CSConfirmTransfer() {}
            
            /// <summary>
            /// Copies transferId from target, which must be non-null.
            /// </summary>
            public void UpdateCSConfirmTransfer(CSConfirmTransfer target) {
                _transferId = target.transferId;
            }
        
        /// <summary>
                    /// 配置Id
                    /// </summary>
                    private long _transferId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transferId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long transferId {
                      get { return _transferId; }
                      set { _transferId = value; }
                    }
            
                  public long getTransferId() {
                    return _transferId;
                  }
                  public void setTransferId(long value) {
                    _transferId = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSConfirmTransfer;
            }
            
        }
        /// <summary>
        /// 获取动态阻挡状态
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSGetDynamicBlock")]
        public class CSGetDynamicBlock : global::Utils.msg_base {
            /// <summary>
            /// Has no fields, so a serialized instance has an empty body, and only its _msgid sets
            /// it apart.
            /// </summary>
            public CSGetDynamicBlock() {}
            
            /// <summary>
            /// Has nothing to copy and returns at once. target is never read, so a null target does
            /// not throw here.
            /// </summary>
            public void UpdateCSGetDynamicBlock(CSGetDynamicBlock target) {
            }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.CSGetDynamicBlock;
            }
            
        }
        /// <summary>
        /// 动态阻挡状态更新
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCDynamicBlockUpdate")]
        public class SCDynamicBlockUpdate : global::Utils.msg_base {
            /// <summary>
            /// Holds two required bools, block_a at tag 1 and block_b at tag 2.
            /// </summary>
            public SCDynamicBlockUpdate() {}
            
            /// <summary>
            /// Overwrites both flags, so a false in target clears a true held here.
            /// </summary>
            public void UpdateSCDynamicBlockUpdate(SCDynamicBlockUpdate target) {
                _block_a = target.block_a;
                _block_b = target.block_b;
            }
        
        /// <summary>
                    /// A是否阻挡
                    /// </summary>
                    private bool _block_a;
                    /// <summary>
                    /// A required bool, written as varint 0 or 1 even when false.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"block_a", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public bool block_a {
                      get { return _block_a; }
                      set { _block_a = value; }
                    }
            
                  public bool getBlock_a() {
                    return _block_a;
                  }
                  public void setBlock_a(bool value) {
                    _block_a = value;
                  }
              
        
        
        /// <summary>
                    /// B是否阻挡
                    /// </summary>
                    private bool _block_b;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"block_b", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public bool block_b {
                      get { return _block_b; }
                      set { _block_b = value; }
                    }
            
                  public bool getBlock_b() {
                    return _block_b;
                  }
                  public void setBlock_b(bool value) {
                    _block_b = value;
                  }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                return MsgDef.SCDynamicBlockUpdate;
            }
            
        }
        /// <summary>
        /// 攻击
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSFightAtk")]
        public class CSFightAtk : global::Utils.msg_base {
            /// <summary>
            /// A new instance starts with casterId and skillId at 0, tarId, atkerType and final
            /// unset, and pos null.
            /// </summary>
            public CSFightAtk() {}
            
            /// <summary>
            /// Required casterId and skillId are overwritten. Optional tarId, atkerType and final
            /// are copied only when specified, and pos is merged in place. Example: this has tarId
            /// 5 and final true, and target has casterId 2, skillId 10 and final false set, so the
            /// result is casterId 2, skillId 10, tarId 5, final false.
            /// </summary>
            public void UpdateCSFightAtk(CSFightAtk target) {
                _casterId = target.casterId;
                _skillId = target.skillId;
                if(target.tarIdSpecified) {
                    _tarId = target.tarId;
                }
                // pos is merged into the existing DVector2, so references held elsewhere see the
                // new coordinates. A null target.pos keeps the old position.
                if(target.pos != null) {
                    if(_pos == null) {
                        _pos = new msg.DVector2();
                    }
                    _pos.UpdateDVector2(target.pos);
                }
                if(target.atkerTypeSpecified) {
                    _atkerType = target.atkerType;
                }
                // finalSpecified is checked rather than final, so a sender's explicit false still
                // overwrites a true held here.
                if(target.finalSpecified) {
                    _final = target.final;
                }
            }
        
        /// <summary>
                    /// 施法者ID
                    /// </summary>
                    private long _casterId;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"casterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long casterId {
                      get { return _casterId; }
                      set { _casterId = value; }
                    }
            
                  public long getCasterId() {
                    return _casterId;
                  }
                  public void setCasterId(long value) {
                    _casterId = value;
                  }
              
        
        
        /// <summary>
                    /// 技能ID
                    /// </summary>
                    private int _skillId;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int skillId {
                      get { return _skillId; }
                      set { _skillId = value; }
                    }
            
                  public int getSkillId() {
                    return _skillId;
                  }
                  public void setSkillId(int value) {
                    _skillId = value;
                  }
              
        
        
        /// <summary>
                    /// 目标id
                    /// </summary>
                    private long? _tarId;
                    /// <summary>
                    /// Optional target id at tag 3. When it is absent nothing is written and tarId
                    /// reads 0.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public long tarId {
                      get { return _tarId ?? default(long); }
                      set { _tarId = value; }
                    }
            
                  public long getTarId() {
                    return _tarId ?? default(long);
                  }
                  public void setTarId(long value) {
                    _tarId = value;
                  }
                    [global::System.Xml.Serialization.XmlIgnore]
                    [global::System.ComponentModel.Browsable(false)]
                    public bool tarIdSpecified {
                      get { return _tarId != null; }
                      set {
                        // Setting true with no value makes the target id a specified 0; setting
                        // false discards any id so it is not sent.
                        if (value == (_tarId == null)) _tarId = value ? tarId : default(long?);
                      }
                    }
                    private bool ShouldSerializetarId() { return tarIdSpecified; }
                    private void ResettarId() { tarIdSpecified = false; }
              
        
        
        /// <summary>
                    /// 攻击位置
                    /// </summary>
                    private msg.DVector2 _pos;
                    /// <summary>
                    /// Optional nested DVector2 at tag 4. When null, nothing is written for it.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    [global::System.ComponentModel.DefaultValue(null)]
                    public msg.DVector2 pos {
                      get { return _pos; }
                      set { _pos = value; }
                    }
            
                  public msg.DVector2 getPos() {
                    return _pos;
                  }
                  public void setPos(msg.DVector2 value) {
                    _pos = value;
                  }
              
        
        
        /// <summary>
                    /// 攻击类型：1-角色，2-怪物
                    /// </summary>
                    private int? _atkerType;
                    /// <summary>
                    /// Optional int at tag 5. Unset reads as 0, which is neither 1 nor 2, so
                    /// atkerTypeSpecified tells whether a type was sent.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"atkerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int atkerType {
                      get { return _atkerType ?? default(int); }
                      set { _atkerType = value; }
                    }
            
                  public int getAtkerType() {
                    return _atkerType ?? default(int);
                  }
                  public void setAtkerType(int value) {
                    _atkerType = value;
                  }
                    [global::System.Xml.Serialization.XmlIgnore]
                    [global::System.ComponentModel.Browsable(false)]
                    public bool atkerTypeSpecified {
                      get { return _atkerType != null; }
                      set {
                        // Setting true on an unset field stores 0 as a real value, and setting
                        // false clears it back to null.
                        if (value == (_atkerType == null)) _atkerType = value ? atkerType : default(int?);
                      }
                    }
                    private bool ShouldSerializeatkerType() { return atkerTypeSpecified; }
                    private void ResetatkerType() { atkerTypeSpecified = false; }
              
        
        
        /// <summary>
                    /// 是否为计算和表现一次攻击 false:还有后续伤害 true：最后一次伤害
                    /// </summary>
                    private bool? _final;
                    /// <summary>
                    /// bool? gives three states: unset, false and true. The final property folds
                    /// unset into false, so finalSpecified shows whether the sender gave a value.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"final", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public bool final {
                      get { return _final ?? default(bool); }
                      set { _final = value; }
                    }
            
                  public bool getFinal() {
                    return _final ?? default(bool);
                  }
                  public void setFinal(bool value) {
                    _final = value;
                  }
                    [global::System.Xml.Serialization.XmlIgnore]
                    [global::System.ComponentModel.Browsable(false)]
                    public bool finalSpecified {
                      get { return _final != null; }
                      set {
                        // Setting true on an unset field stores false as a real, serialized value,
                        // and setting false clears it.
                        if (value == (_final == null)) _final = value ? final : default(bool?);
                      }
                    }
                    /// <summary>
                    /// An unset final is left off the wire, and a receiver reading the property
                    /// then sees false.
                    /// </summary>
                    private bool ShouldSerializefinal() { return finalSpecified; }
                    private void Resetfinal() { finalSpecified = false; }
              
            
            /// <summary>
            /// 获取消息ID
            /// </summary>
            /// <returns></returns>
            override public int _msgid() {
                // As with every _msgid here, the number comes from MsgDef, so changing a message's
                // id means editing MsgDef rather than this class.
                return MsgDef.CSFightAtk;
            }
            
        }
}
