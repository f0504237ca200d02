/*
 * Defines protobuf-net message contracts, each deriving from Utils.msg_base and reporting its type
 * through a _msgid override that returns a MsgDef constant. Every field is kept in one private
 * backing field, reached both through a ProtoMember property and through a matching get/set method
 * pair, so either style reads and writes the same state. Optional fields are stored as nullable
 * values or nullable strings. A Specified property and the ShouldSerialize/Reset pair that
 * protobuf-net looks up by name use that null to leave unset fields off the wire, while the
 * getters return 0 or an empty string. Each UpdateX method merges another instance of the same
 * type into this one: required fields are always overwritten, optional ones only when the source
 * has them set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace msg
{
    // 打开npc面板 - 消息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCOpenNpcPanel")]
    public class SCOpenNpcPanel : Utils.msg_base
    {
        /// <summary>
        /// Null means the optional npcId was never set or was cleared. The public getter masks this
        /// by returning 0, so use npcIdSpecified to tell an unset id from a real 0.
        /// </summary>
        private long? _npcId;
        private bool _isSuccess;
        /// <summary>
        /// Readonly and exposed without a setter, so the list object lives as long as the message.
        /// protobuf-net's deserializer adds decoded entries into this same instance through the
        /// getter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DNpcFunc> _funcList = new global::System.Collections.Generic.List<DNpcFunc>();

        public SCOpenNpcPanel() { }

        /// <summary>
        /// Merges target into this message instead of replacing it wholesale. Target must not be
        /// null, since its members are read without a check.
        /// </summary>
        public void UpdateSCOpenNpcPanel(SCOpenNpcPanel target)
        {

            // Copies npcId only when target carries one, so an unset id in target keeps this
            // message's current value instead of overwriting it with 0.
            if (target.npcIdSpecified)
            {
                _npcId = target.npcId;
            }
            // A non-empty list in target replaces this list entirely (clear, then append in
            // order). An empty one leaves the existing entries untouched, so an update can never
            // empty the list. Example: if this holds 3 entries and target holds 0, the result
            // still holds 3.
            if (target.funcList.Count > 0)
            {
                _funcList.Clear();
                for (int i = 0; i < target.funcList.Count; ++i)
                {
                    // Fills this message's own list instance from target's, so _funcList keeps its
                    // identity for anyone already holding a reference to it.
                    _funcList.Add(target.funcList[i]);
                }
            }
            // isSuccess is a required field with no unset state, so it is always taken from
            // target, even when false.
            _isSuccess = target.isSuccess;
        }

        /// <summary>
        /// TwosComplement writes a plain varint, so under the protobuf encoding a negative id costs
        /// ten bytes on the wire, while non-negative ids stay compact.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long npcId
        {
            get { return _npcId ?? default(long); }
            set { _npcId = value; }
        }

        public long getNpcId()
        {
            return _npcId ?? default(long);
        }

        public void setNpcId(long value)
        {
            _npcId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool npcIdSpecified
        {
            get { return _npcId != null; }
            // Acts only when the requested state differs from the current one. Setting true while
            // unset stores this.npcId, which is 0 at that moment, so the field becomes an explicit
            // 0. Setting false while set drops the value back to null. Setting true on an already
            // set id, or false on an unset one, changes nothing.
            set { if (value == (_npcId == null)) _npcId = value ? this.npcId : (long?)null; }
        }

        /// <summary>
        /// protobuf-net finds ShouldSerializenpcId and ResetnpcId by naming convention; returning
        /// npcIdSpecified keeps an unset id out of the encoded message.
        /// </summary>
        private bool ShouldSerializenpcId() { return npcIdSpecified; }
        private void ResetnpcId() { npcIdSpecified = false; }

        /// <summary>
        /// The list is written as repeated entries, and an empty list puts nothing on the wire,
        /// which UpdateSCOpenNpcPanel then treats as no change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"funcList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DNpcFunc> funcList {
            get { return _funcList; }
        }

        /// <summary>
        /// IsRequired makes the field written even when false, so a receiver always gets an
        /// explicit result flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }

        public bool getIsSuccess()
        {
            return _isSuccess;
        }

        public void setIsSuccess(bool value)
        {
            _isSuccess = value;
        }

        /// <summary>
        /// Each class returns its own MsgDef constant here; two classes sharing a constant could
        /// not be told apart by this id.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCOpenNpcPanel;
        }
    }

    // 使用npc功能 - 请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSUseNpcFunc")]
    public class CSUseNpcFunc : Utils.msg_base
    {

        /// <summary>
        /// Both fields are required, so they are plain value types with no unset state and default
        /// to 0.
        /// </summary>
        private long _npcId;
        private int _funcSn;
        public CSUseNpcFunc() { }

        /// <summary>
        /// Copies both fields unconditionally. With nothing optional to merge, this acts as a full
        /// overwrite from target.
        /// </summary>
        public void UpdateCSUseNpcFunc(CSUseNpcFunc target)
        {
            _npcId = target.npcId;
            _funcSn = target.funcSn;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }

        public long getNpcId()
        {
            return _npcId;
        }
        public void setNpcId(long value)
        {
            _npcId = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"funcSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int funcSn
        {
            get { return _funcSn; }
            set { _funcSn = value; }
        }

        public int getFuncSn()
        {
            return _funcSn;
        }

        public void setFuncSn(int value)
        {
            _funcSn = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSUseNpcFunc;
        }
    }

    // 测试请求 - 请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTest")]
    public class CSTest : Utils.msg_base
    {

        private int _cscode;

        /// <summary>
        /// Null marks csstring as unset, and csstring and getCsstring both return "" then. Only
        /// csstringSpecified distinguishes an empty string that was sent from one that was not.
        /// </summary>
        private string _csstring;
        public CSTest() { }

        /// <summary>
        /// cscode always overwrites. csstring is copied only when target has it, so a null in
        /// target leaves this message's string as it was.
        /// </summary>
        public void UpdateCSTest(CSTest target)
        {
            _cscode = target.cscode;

            if (target.csstringSpecified)
            {
                _csstring = target.csstring;
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cscode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cscode
        {
            get { return _cscode; }
            set { _cscode = value; }
        }

        public int getCscode()
        {
            return _cscode;
        }
        public void setCscode(int value)
        {
            _cscode = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"csstring", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string csstring
        {
            get { return _csstring ?? ""; }
            set { _csstring = value; }
        }

        public string getCsstring()
        {
            return _csstring ?? "";
        }

        public void setCsstring(string value)
        {
            _csstring = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool csstringSpecified
        {
            get { return _csstring != null; }
            // Setting true while null stores "" (the getter's fallback), giving an explicit empty
            // string that will be serialized. Setting false clears it to null. The same
            // change-only rule applies as in the numeric Specified setters.
            set { if (value == (_csstring == null)) _csstring = value ? this.csstring : null; }
        }

        /// <summary>
        /// Keeps a null string out of the output, while an empty but set string is still written.
        /// </summary>
        private bool ShouldSerializecsstring() { return csstringSpecified; }
        private void Resetcsstring() { csstringSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.CSTest;
        }
    }

    // 测试响应 - 响应
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCTest")]
    public class SCTest : Utils.msg_base
    {

        private int _sccode;

        private string _scstring;
        public SCTest() { }

        /// <summary>
        /// Same merge rule as UpdateCSTest: sccode always overwrites, and scstring is copied only
        /// when target has one.
        /// </summary>
        public void UpdateSCTest(SCTest target)
        {
            _sccode = target.sccode;

            if (target.scstringSpecified)
            {
                _scstring = target.scstring;
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sccode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sccode
        {
            get { return _sccode; }
            set { _sccode = value; }
        }

        public int getSccode()
        {
            return _sccode;
        }
        public void setSccode(int value)
        {
            _sccode = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"scstring", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string scstring
        {
            get { return _scstring ?? ""; }
            set { _scstring = value; }
        }

        public string getScstring()
        {
            return _scstring ?? "";
        }

        public void setScstring(string value)
        {
            _scstring = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool scstringSpecified
        {
            get { return _scstring != null; }
            // Same change-only toggle: true on an unset string makes it "", and false on a set one
            // makes it null.
            set { if (value == (_scstring == null)) _scstring = value ? this.scstring : null; }
        }

        private bool ShouldSerializescstring() { return scstringSpecified; }
        private void Resetscstring() { scstringSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.SCTest;
        }
    }

    // 测试添加物品请求 - 请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTestAddItem")]
    public class CSTestAddItem : Utils.msg_base
    {

        private int _sn;

        /// <summary>
        /// Nullable so an omitted count can be told apart from an explicit 0, even though num
        /// itself reads 0 in both cases.
        /// </summary>
        private int? _num;
        public CSTestAddItem() { }

        /// <summary>
        /// sn always overwrites. num is copied only when set in target, so merging a request
        /// without a count keeps the current count.
        /// </summary>
        public void UpdateCSTestAddItem(CSTestAddItem target)
        {
            _sn = target.sn;

            if (target.numSpecified)
            {
                _num = target.num;
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sn
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public int getSn()
        {
            return _sn;
        }
        public void setSn(int value)
        {
            _sn = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }

        public int getNum()
        {
            return _num ?? default(int);
        }

        public void setNum(int value)
        {
            _num = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numSpecified
        {
            get { return _num != null; }
            // Setting true while unset stores 0 as an explicit count; setting false clears it back
            // to absent.
            set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
        }

        private bool ShouldSerializenum() { return numSpecified; }
        private void Resetnum() { numSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.CSTestAddItem;
        }
    }

    // 测试添加物品响应 - 响应
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCTestAddItem")]
    public class SCTestAddItem : Utils.msg_base
    {

        private int _sn;

        /// <summary>
        /// Nullable so an absent id is distinguishable. id returns 0 when unset, so check
        /// idSpecified before trusting a 0.
        /// </summary>
        private long? _id;
        public SCTestAddItem() { }

        /// <summary>
        /// sn is always replaced, and id only when target carries one.
        /// </summary>
        public void UpdateSCTestAddItem(SCTestAddItem target)
        {
            _sn = target.sn;

            if (target.idSpecified)
            {
                _id = target.id;
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sn
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public int getSn()
        {
            return _sn;
        }
        public void setSn(int value)
        {
            _sn = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id
        {
            get { return _id ?? default(long); }
            set { _id = value; }
        }

        public long getId()
        {
            return _id ?? default(long);
        }

        public void setId(long value)
        {
            _id = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.id : (long?)null; }
        }

        /// <summary>
        /// An unset id is omitted from the encoded message rather than sent as 0.
        /// </summary>
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.SCTestAddItem;
        }
    }

    // 测试添加货币请求 - 请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTestAddMoney")]
    public class CSTestAddMoney : Utils.msg_base
    {

        private int _sn;

        private int? _num;
        public CSTestAddMoney() { }

        /// <summary>
        /// Same shape as the item request: sn overwrites, and num merges only if set in target.
        /// </summary>
        public void UpdateCSTestAddMoney(CSTestAddMoney target)
        {
            _sn = target.sn;

            if (target.numSpecified)
            {
                _num = target.num;
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sn
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public int getSn()
        {
            return _sn;
        }
        public void setSn(int value)
        {
            _sn = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }

        public int getNum()
        {
            return _num ?? default(int);
        }

        public void setNum(int value)
        {
            _num = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numSpecified
        {
            get { return _num != null; }
            set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
        }

        /// <summary>
        /// An unset num is left out of the output, so the receiver sees the count as absent rather
        /// than 0.
        /// </summary>
        private bool ShouldSerializenum() { return numSpecified; }
        private void Resetnum() { numSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.CSTestAddMoney;
        }
    }

    // 测试添加生产请求 - 请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTestAddProduce")]
    public class CSTestAddProduce : Utils.msg_base
    {

        private int _sn;

        private int? _num;
        public CSTestAddProduce() { }

        /// <summary>
        /// sn overwrites, and num merges only when present in target.
        /// </summary>
        public void UpdateCSTestAddProduce(CSTestAddProduce target)
        {
            _sn = target.sn;

            if (target.numSpecified)
            {
                _num = target.num;
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sn
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public int getSn()
        {
            return _sn;
        }
        public void setSn(int value)
        {
            _sn = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }

        public int getNum()
        {
            return _num ?? default(int);
        }

        public void setNum(int value)
        {
            _num = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numSpecified
        {
            get { return _num != null; }
            // Same toggle as the other numeric Specified setters: true on an unset count stores 0,
            // and false clears it.
            set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
        }

        private bool ShouldSerializenum() { return numSpecified; }
        private void Resetnum() { numSpecified = false; }

        public override int _msgid()
        {
            return MsgDef.CSTestAddProduce;
        }
    }

    /// <summary>
    /// Carries a single required int, sn. With no optional fields, it has no Specified or
    /// ShouldSerialize members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTestRepItemPass")]
    public class CSTestRepItemPass : Utils.msg_base
    {

        private int _sn;
        public CSTestRepItemPass() { }

        /// <summary>
        /// Plain overwrite of the one field from target.
        /// </summary>
        public void UpdateCSTestRepItemPass(CSTestRepItemPass target)
        {
            _sn = target.sn;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sn
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public int getSn()
        {
            return _sn;
        }
        public void setSn(int value)
        {
            _sn = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSTestRepItemPass;
        }
    }

    // 测试给主角 请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTestGiveGeneral")]
    public class CSTestGiveGeneral : Utils.msg_base
    {

        /// <summary>
        /// Unlike the optional strings above, this required string has no null fallback, so sn and
        /// getSn return null until a value is assigned.
        /// </summary>
        private string _sn;
        public CSTestGiveGeneral() { }

        public void UpdateCSTestGiveGeneral(CSTestGiveGeneral target)
        {
            // Copies target's sn as it is, including null.
            _sn = target.sn;
        }

		/// <summary>
		/// With the default data format, protobuf writes a string as length-prefixed UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sn
        {
			get { return _sn; }
            set { _sn = value; }
        }

		public string getSn()
        {
            return _sn;
        }
        public void setSn(string value)
        {
            _sn = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSTestGiveGeneral;
        }
    }

    // 调试指令 请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTestWhoIsMyDad")]
    public class CSTestWhoIsMyDad : Utils.msg_base
    {

        /// <summary>
        /// Has no fields, so an instance carries only its message id.
        /// </summary>
        public CSTestWhoIsMyDad() { }
        /// <summary>
        /// Empty because there is no state to merge.
        /// </summary>
        public void UpdateCSTestWhoIsMyDad(CSTestWhoIsMyDad target)
        {
        }

        public override int _msgid()
        {
            return MsgDef.CSTestWhoIsMyDad;
        }
    }

    // 测试完成章节 - 请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSTestRepChapterPass")]
    public class CSTestRepChapterPass : Utils.msg_base
    {

        /// <summary>
        /// A single required int that reads 0 until set.
        /// </summary>
        private int _chapter;
        public CSTestRepChapterPass() { }

        /// <summary>
        /// Overwrites chapter from target unconditionally.
        /// </summary>
        public void UpdateCSTestRepChapterPass(CSTestRepChapterPass target)
        {
            _chapter = target.chapter;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapter
        {
            get { return _chapter; }
            set { _chapter = value; }
        }

        public int getChapter()
        {
            return _chapter;
        }
        public void setChapter(int value)
        {
            _chapter = value;
        }

        public override int _msgid()
        {
            return MsgDef.CSTestRepChapterPass;
        }
    }
}
