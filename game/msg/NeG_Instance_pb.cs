/*
 * Declares protobuf-net message contracts in the msg namespace, each deriving from Utils.msg_base
 * and reporting its type code from MsgDef through _msgid. Each optional scalar is kept in a
 * nullable backing field, so a class can tell an unset field from one set to 0 or false. The
 * public getters and the getX methods hide that difference, and the xSpecified properties expose
 * it. Repeated fields are read-only lists created with the object, so they are never null. Each
 * UpdateX method merges another instance into this one: it copies scalars only when they are set
 * on the source, and replaces a list only when the source list is non-empty.
 */
namespace msg
{
    /// <summary>
    /// Contract with an optional chapter id (tag 1), an optional index (tag 2) and a repeated
    /// DProduce list (tag 3); the ProtoContract Name fixes the contract name that protobuf-net
    /// uses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCInstChapterBox")]
    public class SCInstChapterBox : Utils.msg_base
    {
        /// <summary>
        /// Null means the field was never set or received; the chapterId getter turns null into 0,
        /// so only chapterIdSpecified tells an absent id from a real 0.
        /// </summary>
        private int? _chapterId;

        private int? _index;

        /// <summary>
        /// Built once with the object and never reassigned, so callers and UpdateSCInstChapterBox
        /// can read Count without a null check; the contents change, the list instance does not.
        /// </summary>
        private readonly global::System.Collections.Generic.List<msg.DProduce> _produces = new global::System.Collections.Generic.List<msg.DProduce>();

        public SCInstChapterBox()
        {
        }

        /// <summary>
        /// Merges target into this instance field by field, and target must not be null because its
        /// properties are read straight away. Example: this has chapterId 3 and index 4, and target
        /// has only chapterId 9 set, so the result has chapterId 9 and index 4.
        /// </summary>
        public void UpdateSCInstChapterBox(msg.SCInstChapterBox target)
        {
            // Only set fields are copied, so an unset field on target cannot wipe a value already
            // held here.
            if (target.chapterIdSpecified)
            {
                _chapterId = target.chapterId;
            }

            if (target.indexSpecified)
            {
                _index = target.index;
            }

            // An empty source list counts as "no data" and the current list is kept, so Update can
            // never empty a list; callers who need that must clear produces directly.
            if (target.produces.Count > 0)
            {
                // The list is cleared before the copy so the result matches target rather than
                // growing: two old entries plus three from target gives three, not five.
                _produces.Clear();
                for (int i = 0; i < target.produces.Count; i++)
                {
                    _produces.Add(target.produces[i]);
                }
            }
        }

        /// <summary>
        /// Wire tag 1. TwosComplement writes a plain varint, so a negative id costs ten bytes on
        /// the wire. Changing the tag number or the format breaks decoding against peers that still
        /// use the old one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            // An absent value reads as 0; the nullable state stays as it is.
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }

        public int getChapterId()
        {
            return _chapterId ?? default(int);
        }

        /// <summary>
        /// Any assignment, even 0, makes the field present, so chapterIdSpecified becomes true and
        /// the value is serialized.
        /// </summary>
        public void setChapterId(int value)
        {
            _chapterId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            // Presence is just a non-null check on the backing field.
            get { return _chapterId != null; }
            set
            {
                // The branch runs only when the requested state differs from the current one. Null
                // with true reads this.chapterId (0) and stores 0, so the field becomes present.
                // Holding 7 with false stores null. Holding 7 with true changes nothing.
                if (value == (_chapterId == null))
                    _chapterId = value ? this.chapterId : (int?)null;
            }
        }

        /// <summary>
        /// Matches the ShouldSerialize naming pattern that protobuf-net honours, so an unset
        /// chapter id is left out of the output instead of being written as 0.
        /// </summary>
        private bool ShouldSerializechapterId() => chapterIdSpecified;

        /// <summary>
        /// Matches the Reset naming pattern; it returns the field to the unset state through the
        /// chapterIdSpecified setter.
        /// </summary>
        private void ResetchapterId() => chapterIdSpecified = false;

        /// <summary>
        /// Wire tag 2, same optional varint scheme as chapterId; an absent index reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index ?? default(int); }
            set { _index = value; }
        }

        public int getIndex()
        {
            return _index ?? default(int);
        }

        public void setIndex(int value)
        {
            _index = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool indexSpecified
        {
            // Same nullable-presence rule as chapterIdSpecified, applied to _index.
            get { return _index != null; }
            set
            {
                if (value == (_index == null))
                    _index = value ? this.index : (int?)null;
            }
        }

        private bool ShouldSerializeindex() => indexSpecified;

        private void Resetindex() => indexSpecified = false;

        /// <summary>
        /// Repeated field with tag 3. It has no setter, so its contents are filled into the
        /// instance's own list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name="produces", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<msg.DProduce> produces
        {
            get { return _produces; }
        }

        /// <summary>
        /// Returns the MsgDef code for this contract so code that handles a Utils.msg_base can tell
        /// which message type it holds.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCInstChapterBox;
        }
    }

    /// <summary>
    /// Contract with five optional scalars (instSn, instType, re, progress, stars on tags 1 to 5)
    /// and two repeated lists, instTar on tag 6 and produces on tag 7.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCInstRepEnd")]
    public class SCInstRepEnd : Utils.msg_base
    {
        private int? _instSn;

        private int? _instType;

        /// <summary>
        /// Nullable bool, so "not sent" is kept apart from an explicit false; the re getter reports
        /// both as false.
        /// </summary>
        private bool? _re;

        private int? _progress;

        private int? _stars;

        private readonly global::System.Collections.Generic.List<msg.DInstTar> _instTar = new global::System.Collections.Generic.List<msg.DInstTar>();

        private readonly global::System.Collections.Generic.List<msg.DProduce> _produces = new global::System.Collections.Generic.List<msg.DProduce>();

        public SCInstRepEnd()
        {
        }

        /// <summary>
        /// Merges target into this instance. Each of the five scalars is copied on its own presence
        /// flag, and each of the two lists is replaced on its own non-empty check. Target must not
        /// be null.
        /// </summary>
        public void UpdateSCInstRepEnd(msg.SCInstRepEnd target)
        {
            if (target.instSnSpecified)
            {
                _instSn = target.instSn;
            }

            if (target.instTypeSpecified)
            {
                _instType = target.instType;
            }

            // A set false still counts as present, so target re = false overwrites a true held
            // here.
            if (target.reSpecified)
            {
                _re = target.re;
            }

            if (target.progressSpecified)
            {
                _progress = target.progress;
            }

            if (target.starsSpecified)
            {
                _stars = target.stars;
            }

            // instTar is checked apart from produces: a target with three instTar entries and no
            // produces replaces instTar and leaves produces untouched.
            if (target.instTar.Count > 0)
            {
                _instTar.Clear();
                for (int i = 0; i < target.instTar.Count; i++)
                {
                    _instTar.Add(target.instTar[i]);
                }
            }

            // Same clear-then-copy rule as instTar; an empty target list keeps the current
            // entries.
            if (target.produces.Count > 0)
            {
                _produces.Clear();
                for (int i = 0; i < target.produces.Count; i++)
                {
                    _produces.Add(target.produces[i]);
                }
            }
        }

        /// <summary>
        /// Wire tag 1 in this contract. Tag numbers are scoped to each contract, so the same field
        /// name can use a different tag in another message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="instSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int instSn
        {
            get { return _instSn ?? default(int); }
            set { _instSn = value; }
        }

        public int getInstSn()
        {
            return _instSn ?? default(int);
        }

        public void setInstSn(int value)
        {
            _instSn = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool instSnSpecified
        {
            get { return _instSn != null; }
            set
            {
                // Toggle rule: setting true while unset stores 0, setting false while set stores
                // null, and any other call leaves the value alone.
                if (value == (_instSn == null))
                    _instSn = value ? this.instSn : (int?)null;
            }
        }

        private bool ShouldSerializeinstSn() => instSnSpecified;

        private void ResetinstSn() => instSnSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="instType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int instType
        {
            get { return _instType ?? default(int); }
            set { _instType = value; }
        }

        public int getInstType()
        {
            return _instType ?? default(int);
        }

        public void setInstType(int value)
        {
            _instType = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool instTypeSpecified
        {
            get { return _instType != null; }
            set
            {
                if (value == (_instType == null))
                    _instType = value ? this.instType : (int?)null;
            }
        }

        private bool ShouldSerializeinstType() => instTypeSpecified;

        private void ResetinstType() => instTypeSpecified = false;

        /// <summary>
        /// Tag 3 uses the default bool encoding, a varint holding 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="re", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool re
        {
            get { return _re ?? default(bool); }
            set { _re = value; }
        }

        public bool getRe()
        {
            return _re ?? default(bool);
        }

        public void setRe(bool value)
        {
            _re = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reSpecified
        {
            get { return _re != null; }
            set
            {
                // For a bool the "present but default" value is false, so setting reSpecified to
                // true on an unset field gives re = false, now marked present.
                if (value == (_re == null))
                    _re = value ? this.re : (bool?)null;
            }
        }

        private bool ShouldSerializere() => reSpecified;

        private void Resetre() => reSpecified = false;

        /// <summary>
        /// Tag 4, optional int; an absent progress reads as 0, so check progressSpecified before
        /// treating 0 as a real value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int progress
        {
            get { return _progress ?? default(int); }
            set { _progress = value; }
        }

        public int getProgress()
        {
            return _progress ?? default(int);
        }

        public void setProgress(int value)
        {
            _progress = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool progressSpecified
        {
            get { return _progress != null; }
            set
            {
                // Same toggle rule as the other Specified setters, applied to _progress.
                if (value == (_progress == null))
                    _progress = value ? this.progress : (int?)null;
            }
        }

        private bool ShouldSerializeprogress() => progressSpecified;

        private void Resetprogress() => progressSpecified = false;

        /// <summary>
        /// Tag 5, optional int with the same null-means-absent handling; an unset stars value reads
        /// as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stars
        {
            get { return _stars ?? default(int); }
            set { _stars = value; }
        }

        public int getStars()
        {
            return _stars ?? default(int);
        }

        public void setStars(int value)
        {
            _stars = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool starsSpecified
        {
            get { return _stars != null; }
            set
            {
                if (value == (_stars == null))
                    _stars = value ? this.stars : (int?)null;
            }
        }

        /// <summary>
        /// Lets protobuf-net skip stars when _stars is null.
        /// </summary>
        private bool ShouldSerializestars() => starsSpecified;

        private void Resetstars() => starsSpecified = false;

        /// <summary>
        /// Tag 6, repeated DInstTar entries held in the get-only list created with the object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name="instTar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<msg.DInstTar> instTar
        {
            get { return _instTar; }
        }

        /// <summary>
        /// Tag 7, repeated DProduce entries; this list and instTar are independent lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name="produces", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<msg.DProduce> produces
        {
            get { return _produces; }
        }

        /// <summary>
        /// Reports the MsgDef code of this contract.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCInstRepEnd;
        }
    }

    /// <summary>
    /// Contract with an optional type (tag 1), an optional instSn (tag 2) and a repeated DInstTar
    /// list (tag 3).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCInstTar")]
    public class SCInstTar : Utils.msg_base
    {
        private int? _type;

        private int? _instSn;

        private readonly global::System.Collections.Generic.List<msg.DInstTar> _instTar = new global::System.Collections.Generic.List<msg.DInstTar>();

        public SCInstTar()
        {
        }

        /// <summary>
        /// Merges target into this instance: type and instSn are copied when set, and instTar is
        /// replaced only when target holds at least one entry.
        /// </summary>
        public void UpdateSCInstTar(msg.SCInstTar target)
        {
            if (target.typeSpecified)
            {
                _type = target.type;
            }

            if (target.instSnSpecified)
            {
                _instSn = target.instSn;
            }

            // An empty target instTar keeps the entries already here rather than clearing them.
            if (target.instTar.Count > 0)
            {
                _instTar.Clear();
                for (int i = 0; i < target.instTar.Count; i++)
                {
                    _instTar.Add(target.instTar[i]);
                }
            }
        }

        /// <summary>
        /// Tag 1 here. The getType method below is not System.Object.GetType, because C# names are
        /// case-sensitive; it returns this int field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }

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
            get { return _type != null; }
            set
            {
                // Setting true while unset makes type present with value 0; setting false drops it
                // back to null.
                if (value == (_type == null))
                    _type = value ? this.type : (int?)null;
            }
        }

        private bool ShouldSerializetype() => typeSpecified;

        private void Resettype() => typeSpecified = false;

        /// <summary>
        /// In this contract instSn is tag 2, whereas SCInstRepEnd and SCInstEnter use tags 1 and 2
        /// for their own fields, so each field must be decoded with the tags of its own contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="instSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int instSn
        {
            get { return _instSn ?? default(int); }
            set { _instSn = value; }
        }

        public int getInstSn()
        {
            return _instSn ?? default(int);
        }

        public void setInstSn(int value)
        {
            _instSn = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool instSnSpecified
        {
            get { return _instSn != null; }
            set
            {
                if (value == (_instSn == null))
                    _instSn = value ? this.instSn : (int?)null;
            }
        }

        private bool ShouldSerializeinstSn() => instSnSpecified;

        private void ResetinstSn() => instSnSpecified = false;

        /// <summary>
        /// Tag 3, get-only list that UpdateSCInstTar clears and refills.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name="instTar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<msg.DInstTar> instTar
        {
            get { return _instTar; }
        }

        public override int _msgid()
        {
            return MsgDef.SCInstTar;
        }
    }

    /// <summary>
    /// Contract with two optional scalars, a bool result (tag 1) and an int instSn (tag 2), and no
    /// lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCInstEnter")]
    public class SCInstEnter : Utils.msg_base
    {
        private bool? _result;

        private int? _instSn;

        public SCInstEnter()
        {
        }

        /// <summary>
        /// Copies result and instSn from target only where they are set; target must not be null.
        /// </summary>
        public void UpdateSCInstEnter(msg.SCInstEnter target)
        {
            // An explicit false in target is present and overwrites any result held here.
            if (target.resultSpecified)
            {
                _result = target.result;
            }

            if (target.instSnSpecified)
            {
                _instSn = target.instSn;
            }
        }

        /// <summary>
        /// Tag 1 with default bool encoding; an absent result reads as false, the same as an
        /// explicit false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool result
        {
            get { return _result ?? default(bool); }
            set { _result = value; }
        }

        public bool getResult()
        {
            return _result ?? default(bool);
        }

        public void setResult(bool value)
        {
            _result = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set
            {
                // When result is unset, setting resultSpecified to true stores false as a present
                // value.
                if (value == (_result == null))
                    _result = value ? this.result : (bool?)null;
            }
        }

        private bool ShouldSerializeresult() => resultSpecified;

        private void Resetresult() => resultSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="instSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int instSn
        {
            get { return _instSn ?? default(int); }
            set { _instSn = value; }
        }

        public int getInstSn()
        {
            return _instSn ?? default(int);
        }

        public void setInstSn(int value)
        {
            _instSn = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool instSnSpecified
        {
            get { return _instSn != null; }
            set
            {
                if (value == (_instSn == null))
                    _instSn = value ? this.instSn : (int?)null;
            }
        }

        private bool ShouldSerializeinstSn() => instSnSpecified;

        private void ResetinstSn() => instSnSpecified = false;

        /// <summary>
        /// Reports the MsgDef code of this contract.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCInstEnter;
        }
    }

    /// <summary>
    /// Contract with an optional instItemSn (tag 1) and an optional numAdd (tag 2), both ints with
    /// presence tracking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSInstanceNumAdd")]
    public class CSInstanceNumAdd : Utils.msg_base
    {
        private int? _instItemSn;

        private int? _numAdd;

        public CSInstanceNumAdd()
        {
        }

        /// <summary>
        /// Copies each field only when target has it set. Example: this has numAdd 2 and target has
        /// only instItemSn 5 set, so the result is instItemSn 5 and numAdd 2.
        /// </summary>
        public void UpdateCSInstanceNumAdd(msg.CSInstanceNumAdd target)
        {
            if (target.instItemSnSpecified)
            {
                _instItemSn = target.instItemSn;
            }

            if (target.numAddSpecified)
            {
                _numAdd = target.numAdd;
            }
        }

        /// <summary>
        /// Tag 1, TwosComplement varint; an absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="instItemSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int instItemSn
        {
            get { return _instItemSn ?? default(int); }
            set { _instItemSn = value; }
        }

        public int getInstItemSn()
        {
            return _instItemSn ?? default(int);
        }

        public void setInstItemSn(int value)
        {
            _instItemSn = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool instItemSnSpecified
        {
            get { return _instItemSn != null; }
            set
            {
                if (value == (_instItemSn == null))
                    _instItemSn = value ? this.instItemSn : (int?)null;
            }
        }

        private bool ShouldSerializeinstItemSn() => instItemSnSpecified;

        private void ResetinstItemSn() => instItemSnSpecified = false;

        /// <summary>
        /// Tag 2. No range check is made here, so a negative numAdd is stored and sent as given,
        /// costing ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="numAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int numAdd
        {
            get { return _numAdd ?? default(int); }
            set { _numAdd = value; }
        }

        public int getNumAdd()
        {
            return _numAdd ?? default(int);
        }

        public void setNumAdd(int value)
        {
            _numAdd = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numAddSpecified
        {
            get { return _numAdd != null; }
            set
            {
                // Same toggle rule as the other Specified setters: only a change of state alters
                // _numAdd.
                if (value == (_numAdd == null))
                    _numAdd = value ? this.numAdd : (int?)null;
            }
        }

        private bool ShouldSerializenumAdd() => numAddSpecified;

        private void ResetnumAdd() => numAddSpecified = false;

        /// <summary>
        /// Reports the MsgDef code of this contract.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.CSInstanceNumAdd;
        }
    }

    /// <summary>
    /// Same shape as CSInstanceNumAdd, but tag 1 holds chapterId instead of instItemSn; numAdd
    /// stays on tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSInstanceChapter80NumAdd")]
    public class CSInstanceChapter80NumAdd : Utils.msg_base
    {
        private int? _chapterId;

        private int? _numAdd;

        public CSInstanceChapter80NumAdd()
        {
        }

        /// <summary>
        /// Merges the two optional ints from target, each only when it is set there.
        /// </summary>
        public void UpdateCSInstanceChapter80NumAdd(msg.CSInstanceChapter80NumAdd target)
        {
            if (target.chapterIdSpecified)
            {
                _chapterId = target.chapterId;
            }

            if (target.numAddSpecified)
            {
                _numAdd = target.numAdd;
            }
        }

        /// <summary>
        /// Tag 1, optional int; unset reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }

        public int getChapterId()
        {
            return _chapterId ?? default(int);
        }

        public void setChapterId(int value)
        {
            _chapterId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            get { return _chapterId != null; }
            set
            {
                // Setting true on an unset chapterId stores 0 and marks it present; setting false
                // clears it.
                if (value == (_chapterId == null))
                    _chapterId = value ? this.chapterId : (int?)null;
            }
        }

        private bool ShouldSerializechapterId() => chapterIdSpecified;

        private void ResetchapterId() => chapterIdSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="numAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int numAdd
        {
            get { return _numAdd ?? default(int); }
            set { _numAdd = value; }
        }

        public int getNumAdd()
        {
            return _numAdd ?? default(int);
        }

        public void setNumAdd(int value)
        {
            _numAdd = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numAddSpecified
        {
            get { return _numAdd != null; }
            set
            {
                if (value == (_numAdd == null))
                    _numAdd = value ? this.numAdd : (int?)null;
            }
        }

        private bool ShouldSerializenumAdd() => numAddSpecified;

        private void ResetnumAdd() => numAddSpecified = false;

        /// <summary>
        /// Reports the MsgDef code of this contract.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.CSInstanceChapter80NumAdd;
        }
    }

    /// <summary>
    /// Contract with a single optional numAdd on tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCInstanceChapter80NumAddResult")]
    public class SCInstanceChapter80NumAddResult : Utils.msg_base
    {
        private int? _numAdd;

        public SCInstanceChapter80NumAddResult()
        {
        }

        /// <summary>
        /// If target has no numAdd set, the call changes nothing.
        /// </summary>
        public void UpdateSCInstanceChapter80NumAddResult(msg.SCInstanceChapter80NumAddResult target)
        {
            if (target.numAddSpecified)
            {
                _numAdd = target.numAdd;
            }
        }

        /// <summary>
        /// Tag 1, TwosComplement varint; an absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="numAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int numAdd
        {
            get { return _numAdd ?? default(int); }
            set { _numAdd = value; }
        }

        public int getNumAdd()
        {
            return _numAdd ?? default(int);
        }

        public void setNumAdd(int value)
        {
            _numAdd = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numAddSpecified
        {
            get { return _numAdd != null; }
            set
            {
                if (value == (_numAdd == null))
                    _numAdd = value ? this.numAdd : (int?)null;
            }
        }

        private bool ShouldSerializenumAdd() => numAddSpecified;

        private void ResetnumAdd() => numAddSpecified = false;

        /// <summary>
        /// Reports the MsgDef code of this contract.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCInstanceChapter80NumAddResult;
        }
    }

    /// <summary>
    /// Contract with no fields, so its serialized body is empty and the message is told apart only
    /// by its _msgid code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSChapter")]
    public class CSChapter : Utils.msg_base
    {
        public CSChapter()
        {
        }

        /// <summary>
        /// Has nothing to merge and leaves this instance unchanged.
        /// </summary>
        public void UpdateCSChapter(msg.CSChapter target)
        {
        }

        /// <summary>
        /// The MsgDef code is all that this message carries.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.CSChapter;
        }
    }

    /// <summary>
    /// Contract with three repeated int fields on tags 1 to 3: chapterIdAll, numAddAll and
    /// progressNum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCChapterResult")]
    public class SCChapterResult : Utils.msg_base
    {
        /// <summary>
        /// The three lists are separate objects that nothing here keeps aligned, so their counts
        /// may differ.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _chapterIdAll = new global::System.Collections.Generic.List<int>();

        private readonly global::System.Collections.Generic.List<int> _numAddAll = new global::System.Collections.Generic.List<int>();

        private readonly global::System.Collections.Generic.List<int> _progressNum = new global::System.Collections.Generic.List<int>();

        public SCChapterResult()
        {
        }

        /// <summary>
        /// Each list is replaced on its own non-empty check. Example: this has chapterIdAll [1,2]
        /// and numAddAll [5,6], and target has chapterIdAll [1,2,3] and an empty numAddAll. The
        /// result is chapterIdAll [1,2,3] with numAddAll still [5,6], so index 2 has no numAdd
        /// entry.
        /// </summary>
        public void UpdateSCChapterResult(msg.SCChapterResult target)
        {
            if (target.chapterIdAll.Count > 0)
            {
                _chapterIdAll.Clear();
                for (int i = 0; i < target.chapterIdAll.Count; i++)
                {
                    _chapterIdAll.Add(target.chapterIdAll[i]);
                }
            }

            if (target.numAddAll.Count > 0)
            {
                _numAddAll.Clear();
                for (int i = 0; i < target.numAddAll.Count; i++)
                {
                    _numAddAll.Add(target.numAddAll[i]);
                }
            }

            if (target.progressNum.Count > 0)
            {
                _progressNum.Clear();
                for (int i = 0; i < target.progressNum.Count; i++)
                {
                    _progressNum.Add(target.progressNum[i]);
                }
            }
        }

        /// <summary>
        /// Tag 1, repeated int using TwosComplement, so a negative element costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name="chapterIdAll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> chapterIdAll
        {
            get { return _chapterIdAll; }
        }

        /// <summary>
        /// Tag 2, repeated int using the same encoding as chapterIdAll.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name="numAddAll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> numAddAll
        {
            get { return _numAddAll; }
        }

        /// <summary>
        /// Tag 3. The name matches the scalar progressNum in SCChapterProgressNum, but here it is a
        /// list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name="progressNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> progressNum
        {
            get { return _progressNum; }
        }

        /// <summary>
        /// Reports the MsgDef code of this contract.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCChapterResult;
        }
    }

    /// <summary>
    /// Contract with an optional chapterId (tag 1) and an optional int progressNum (tag 2).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCChapterProgressNum")]
    public class SCChapterProgressNum : Utils.msg_base
    {
        private int? _chapterId;

        private int? _progressNum;

        public SCChapterProgressNum()
        {
        }

        /// <summary>
        /// Copies chapterId and progressNum from target only where they are set, so a target
        /// carrying only progressNum keeps the current chapterId.
        /// </summary>
        public void UpdateSCChapterProgressNum(msg.SCChapterProgressNum target)
        {
            if (target.chapterIdSpecified)
            {
                _chapterId = target.chapterId;
            }

            if (target.progressNumSpecified)
            {
                _progressNum = target.progressNum;
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }

        public int getChapterId()
        {
            return _chapterId ?? default(int);
        }

        public void setChapterId(int value)
        {
            _chapterId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            get { return _chapterId != null; }
            set
            {
                if (value == (_chapterId == null))
                    _chapterId = value ? this.chapterId : (int?)null;
            }
        }

        private bool ShouldSerializechapterId() => chapterIdSpecified;

        private void ResetchapterId() => chapterIdSpecified = false;

        /// <summary>
        /// Tag 2, optional int; an unset value reads as 0, so check progressNumSpecified to tell it
        /// from a real zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="progressNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int progressNum
        {
            get { return _progressNum ?? default(int); }
            set { _progressNum = value; }
        }

        public int getProgressNum()
        {
            return _progressNum ?? default(int);
        }

        public void setProgressNum(int value)
        {
            _progressNum = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool progressNumSpecified
        {
            get { return _progressNum != null; }
            set
            {
                // Same toggle rule as the other Specified setters: true while unset stores 0,
                // false while set stores null.
                if (value == (_progressNum == null))
                    _progressNum = value ? this.progressNum : (int?)null;
            }
        }

        private bool ShouldSerializeprogressNum() => progressNumSpecified;

        private void ResetprogressNum() => progressNumSpecified = false;

        /// <summary>
        /// Reports the MsgDef code of this contract.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCChapterProgressNum;
        }
    }
}
