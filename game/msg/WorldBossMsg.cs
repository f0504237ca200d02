/*
 * Declares the protobuf-net message classes for world boss data. The CS-prefixed classes carry no
 * fields. The SC-prefixed classes carry optional values, and two of them embed a DWBDamageRank,
 * which is a list of DWBDamageInfo entries. Every optional scalar lives in a nullable field: null
 * means the value was absent, while the public getters report 0 or an empty string instead. Each
 * Update method merges another instance into this one, copying only the values the source marks as
 * present and merging a nested rank into the existing one rather than replacing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
    /// <summary>
    /// One entry of a damage ranking, stored as an element of DWBDamageRank.info. Unlike the
    /// top-level messages in this file, it declares no _msgid override.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DWBDamageInfo")]
    public class DWBDamageInfo : Utils.msg_base
    {

        /// <summary>
        /// The nullable backing field separates absent from zero. The humanId getter hides that
        /// distinction by returning 0 for both, so callers that care must check humanIdSpecified.
        /// </summary>
        private long? _humanId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long humanId
        {
            get { return _humanId ?? default(long); }
            set { _humanId = value; }
        }
        public long getHumanId() { return _humanId ?? default(long); }
        public void setHumanId(long value) { _humanId = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool humanIdSpecified
        {
            get { return _humanId != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_humanId != null);
                if (shouldExist != exists)
                {
                    _humanId = shouldExist ? humanId : (long?)null;
                }
            }
        }
        /// <summary>
        /// Under the protobuf-net ShouldSerialize and Reset naming conventions, the value is
        /// written only when present, and a reset makes it absent again rather than zero.
        /// </summary>
        private bool ShouldSerializehumanId() { return humanIdSpecified; }
        private void ResethumanId() { humanIdSpecified = false; }

        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Returns "" when absent. Calling setName("") still marks the field present, so an
            // empty name is written, whereas setName(null) makes nameSpecified false.
            get { return _name ?? ""; }
            set { _name = value; }
        }
        public string getName() { return _name ?? ""; }
        public void setName(string value) { _name = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_name != null);
                if (shouldExist != exists)
                {
                    _name = shouldExist ? name : (string)null;
                }
            }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        /// <summary>
        /// Follows the same nullable pattern as _humanId. An explicit damage of 0 counts as present
        /// and overrides the stored value during an update.
        /// </summary>
        private int? _damage;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int damage
        {
            get { return _damage ?? default(int); }
            set { _damage = value; }
        }
        public int getDamage() { return _damage ?? default(int); }
        public void setDamage(int value) { _damage = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool damageSpecified
        {
            get { return _damage != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_damage != null);
                if (shouldExist != exists)
                {
                    _damage = shouldExist ? damage : (int?)null;
                }
            }
        }
        private bool ShouldSerializedamage() { return damageSpecified; }
        private void Resetdamage() { damageSpecified = false; }

        /// <summary>
        /// A field-by-field merge. If this holds humanId 7 and damage 100, and the target specifies
        /// only damage 500, the result is humanId 7 and damage 500. The name stays absent or
        /// unchanged.
        /// </summary>
        public void UpdateDWBDamageInfo(DWBDamageInfo target)
        {
            if (target.humanIdSpecified)
            {
                _humanId = target.humanId;
            }
            if (target.nameSpecified)
            {
                _name = target.name;
            }
            if (target.damageSpecified)
            {
                _damage = target.damage;
            }
        }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DWBDamageRank")]
    public class DWBDamageRank : Utils.msg_base
    {
        /// <summary>
        /// This readonly list is filled in place during deserialization and by the update method.
        /// The rank object itself is never swapped for a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DWBDamageInfo> _info = new global::System.Collections.Generic.List<DWBDamageInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DWBDamageInfo> info
        {
            get { return _info; }
        }

        public void UpdateDWBDamageRank(DWBDamageRank target)
        {
            // An empty source keeps the existing entries. With 5 stored entries and 0 in the
            // target, 5 remain. With 3 in the target, the list is cleared and ends with those 3.
            // The entries are shared DWBDamageInfo references, not copies, so later changes to one
            // message's entries show in the other.
            if (target.info.Count > 0)
            {
                _info.Clear();
                for (int i = 0; i < target.info.Count; ++i)
                {
                    _info.Add(target.info[i]);
                }
            }
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSWorldBossEnter")]
    public class CSWorldBossEnter : Utils.msg_base
    {
        /// <summary>
        /// The message has no fields, so the update has nothing to merge.
        /// </summary>
        public void UpdateCSWorldBossEnter(CSWorldBossEnter target)
        {
        }
        /// <summary>
        /// Returns the MsgDef constant for this type. Every top-level message in this file
        /// overrides it, but DWBDamageInfo and DWBDamageRank do not.
        /// </summary>
        public override int _msgid() { return MsgDef.CSWorldBossEnter; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSWorldBossBuyBuff")]
    public class CSWorldBossBuyBuff : Utils.msg_base
    {
        /// <summary>
        /// The message has no fields, so the update is empty.
        /// </summary>
        public void UpdateCSWorldBossBuyBuff(CSWorldBossBuyBuff target)
        {
        }
        public override int _msgid() { return MsgDef.CSWorldBossBuyBuff; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCWorldBossBuyBuff")]
    public class SCWorldBossBuyBuff : Utils.msg_base
    {

        /// <summary>
        /// Uses the nullable presence pattern: buffSn reads 0 when absent, and assigning any value,
        /// including 0, marks it present.
        /// </summary>
        private int? _buffSn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"buffSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buffSn
        {
            get { return _buffSn ?? default(int); }
            set { _buffSn = value; }
        }
        public int getBuffSn() { return _buffSn ?? default(int); }
        public void setBuffSn(int value) { _buffSn = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool buffSnSpecified
        {
            get { return _buffSn != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_buffSn != null);
                if (shouldExist != exists)
                {
                    _buffSn = shouldExist ? buffSn : (int?)null;
                }
            }
        }
        private bool ShouldSerializebuffSn() { return buffSnSpecified; }
        private void ResetbuffSn() { buffSnSpecified = false; }
        /// <summary>
        /// Copies buffSn only when the source has it. An absent source value leaves the stored one
        /// unchanged rather than resetting it to 0.
        /// </summary>
        public void UpdateSCWorldBossBuyBuff(SCWorldBossBuyBuff target)
        {
            if (target.buffSnSpecified)
            {
                _buffSn = target.buffSn;
            }
        }
        public override int _msgid() { return MsgDef.SCWorldBossBuyBuff; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSWorldBossUI")]
    public class CSWorldBossUI : Utils.msg_base
    {
        /// <summary>
        /// The message has no fields, so nothing is merged.
        /// </summary>
        public void UpdateCSWorldBossUI(CSWorldBossUI target)
        {
        }
        public override int _msgid() { return MsgDef.CSWorldBossUI; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSWorldBossReward")]
    public class CSWorldBossReward : Utils.msg_base
    {
        /// <summary>
        /// The message has no fields, so nothing is merged.
        /// </summary>
        public void UpdateCSWorldBossReward(CSWorldBossReward target)
        {
        }
        public override int _msgid() { return MsgDef.CSWorldBossReward; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCWorldBossReward")]
    public class SCWorldBossReward : Utils.msg_base
    {

        /// <summary>
        /// self and exp use the same nullable pattern as the other optional ints. TwosComplement
        /// encodes them as plain varints on the wire.
        /// </summary>
        private int? _self;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"self", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int self
        {
            get { return _self ?? default(int); }
            set { _self = value; }
        }
        public int getSelf() { return _self ?? default(int); }
        public void setSelf(int value) { _self = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool selfSpecified
        {
            get { return _self != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_self != null);
                if (shouldExist != exists)
                {
                    _self = shouldExist ? self : (int?)null;
                }
            }
        }
        private bool ShouldSerializeself() { return selfSpecified; }
        private void Resetself() { selfSpecified = false; }

        private int? _exp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp ?? default(int); }
            set { _exp = value; }
        }
        public int getExp() { return _exp ?? default(int); }
        public void setExp(int value) { _exp = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expSpecified
        {
            get { return _exp != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_exp != null);
                if (shouldExist != exists)
                {
                    _exp = shouldExist ? exp : (int?)null;
                }
            }
        }
        private bool ShouldSerializeexp() { return expSpecified; }
        private void Resetexp() { expSpecified = false; }

        /// <summary>
        /// The nested rank has no Specified property, so a non-null reference is what marks it
        /// present. DefaultValue(null) declares null as its default.
        /// </summary>
        private DWBDamageRank _rank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DWBDamageRank rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        public DWBDamageRank getRank() { return _rank; }
        public void setRank(DWBDamageRank value) { _rank = value; }

        private float? _percent;
        /// <summary>
        /// FixedSize writes the float as a fixed four-byte value instead of a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"percent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float percent
        {
            get { return _percent ?? default(float); }
            set { _percent = value; }
        }
        public float getPercent() { return _percent ?? default(float); }
        public void setPercent(float value) { _percent = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool percentSpecified
        {
            get { return _percent != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_percent != null);
                if (shouldExist != exists)
                {
                    _percent = shouldExist ? percent : (float?)null;
                }
            }
        }
        private bool ShouldSerializepercent() { return percentSpecified; }
        private void Resetpercent() { percentSpecified = false; }

        /// <summary>
        /// curPercent is a second fixed-size float, tracked for presence separately from percent,
        /// so either one can be absent while the other is set.
        /// </summary>
        private float? _curPercent;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"curPercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float curPercent
        {
            get { return _curPercent ?? default(float); }
            set { _curPercent = value; }
        }
        public float getCurPercent() { return _curPercent ?? default(float); }
        public void setCurPercent(float value) { _curPercent = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool curPercentSpecified
        {
            get { return _curPercent != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_curPercent != null);
                if (shouldExist != exists)
                {
                    _curPercent = shouldExist ? curPercent : (float?)null;
                }
            }
        }
        private bool ShouldSerializecurPercent() { return curPercentSpecified; }
        private void ResetcurPercent() { curPercentSpecified = false; }

        /// <summary>
        /// Follows the same nullable pattern. hpNum reads 0 both when absent and when explicitly 0,
        /// and hpNumSpecified tells the two apart.
        /// </summary>
        private int? _hpNum;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"hpNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hpNum
        {
            get { return _hpNum ?? default(int); }
            set { _hpNum = value; }
        }
        public int getHpNum() { return _hpNum ?? default(int); }
        public void setHpNum(int value) { _hpNum = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpNumSpecified
        {
            get { return _hpNum != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_hpNum != null);
                if (shouldExist != exists)
                {
                    _hpNum = shouldExist ? hpNum : (int?)null;
                }
            }
        }
        private bool ShouldSerializehpNum() { return hpNumSpecified; }
        private void ResethpNum() { hpNumSpecified = false; }

        /// <summary>
        /// Has the same string semantics as DWBDamageInfo.name: it reads "" when absent, and an
        /// explicit "" still counts as present.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }
        public string getName() { return _name ?? ""; }
        public void setName(string value) { _name = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_name != null);
                if (shouldExist != exists)
                {
                    _name = shouldExist ? name : (string)null;
                }
            }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        public override int _msgid() { return MsgDef.SCWorldBossReward; }

        /// <summary>
        /// Merges each present scalar and the nested rank. If the target sets only exp to 50 and a
        /// rank, then self, both percents, hpNum and name keep their current values, exp becomes
        /// 50, and the rank merges as described below.
        /// </summary>
        public void UpdateSCWorldBossReward(SCWorldBossReward target)
        {
            if (target.selfSpecified)
            {
                _self = target.self;
            }
            if (target.expSpecified)
            {
                _exp = target.exp;
            }
            // Merges into the existing rank instead of replacing the reference, so this message
            // never shares the target's DWBDamageRank object. If _rank is null and the target rank
            // holds 0 entries, _rank becomes a new empty rank. If it already holds entries, they
            // survive, because the rank update ignores empty lists.
            if (target.rank != null)
            {
                if(_rank == null)
                {
                    _rank = new DWBDamageRank();
                }
                _rank.UpdateDWBDamageRank(target.rank);
            }
            if (target.percentSpecified)
            {
                _percent = target.percent;
            }
            if (target.curPercentSpecified)
            {
                _curPercent = target.curPercent;
            }
            if (target.hpNumSpecified)
            {
                _hpNum = target.hpNum;
            }
            if (target.nameSpecified)
            {
                _name = target.name;
            }
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCWorldBossEnter")]
    public class SCWorldBossEnter : Utils.msg_base
    {

        /// <summary>
        /// state and time use the nullable presence pattern. Absent values read as 0, and only
        /// specified values are merged.
        /// </summary>
        private int? _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state ?? default(int); }
            set { _state = value; }
        }
        public int getState() { return _state ?? default(int); }
        public void setState(int value) { _state = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stateSpecified
        {
            get { return _state != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_state != null);
                if (shouldExist != exists)
                {
                    _state = shouldExist ? state : (int?)null;
                }
            }
        }
        private bool ShouldSerializestate() { return stateSpecified; }
        private void Resetstate() { stateSpecified = false; }

        /// <summary>
        /// A 64-bit optional value. Its Specified setter follows the same rule, so marking it
        /// present on an absent field stores 0.
        /// </summary>
        private long? _time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long time
        {
            get { return _time ?? default(long); }
            set { _time = value; }
        }
        public long getTime() { return _time ?? default(long); }
        public void setTime(long value) { _time = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeSpecified
        {
            get { return _time != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_time != null);
                if (shouldExist != exists)
                {
                    _time = shouldExist ? time : (long?)null;
                }
            }
        }
        private bool ShouldSerializetime() { return timeSpecified; }
        private void Resettime() { timeSpecified = false; }

        /// <summary>
        /// buffSn, self and exp repeat the optional-int pattern used in SCWorldBossBuyBuff and
        /// SCWorldBossReward.
        /// </summary>
        private int? _buffSn;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"buffSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buffSn
        {
            get { return _buffSn ?? default(int); }
            set { _buffSn = value; }
        }
        public int getBuffSn() { return _buffSn ?? default(int); }
        public void setBuffSn(int value) { _buffSn = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool buffSnSpecified
        {
            get { return _buffSn != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_buffSn != null);
                if (shouldExist != exists)
                {
                    _buffSn = shouldExist ? buffSn : (int?)null;
                }
            }
        }
        private bool ShouldSerializebuffSn() { return buffSnSpecified; }
        private void ResetbuffSn() { buffSnSpecified = false; }

        private int? _self;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"self", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int self
        {
            get { return _self ?? default(int); }
            set { _self = value; }
        }
        public int getSelf() { return _self ?? default(int); }
        public void setSelf(int value) { _self = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool selfSpecified
        {
            get { return _self != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_self != null);
                if (shouldExist != exists)
                {
                    _self = shouldExist ? self : (int?)null;
                }
            }
        }
        private bool ShouldSerializeself() { return selfSpecified; }
        private void Resetself() { selfSpecified = false; }

        private int? _exp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp ?? default(int); }
            set { _exp = value; }
        }
        public int getExp() { return _exp ?? default(int); }
        public void setExp(int value) { _exp = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expSpecified
        {
            get { return _exp != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_exp != null);
                if (shouldExist != exists)
                {
                    _exp = shouldExist ? exp : (int?)null;
                }
            }
        }
        private bool ShouldSerializeexp() { return expSpecified; }
        private void Resetexp() { expSpecified = false; }

        /// <summary>
        /// The rank follows the same convention as SCWorldBossReward.rank: null means absent.
        /// </summary>
        private DWBDamageRank _rank;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DWBDamageRank rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        public DWBDamageRank getRank() { return _rank; }
        public void setRank(DWBDamageRank value) { _rank = value; }
        /// <summary>
        /// Applies the same merge rule as the reward message, field by field. A target with no
        /// fields specified and a null rank leaves this instance unchanged.
        /// </summary>
        public void UpdateSCWorldBossEnter(SCWorldBossEnter target)
        {
            if (target.stateSpecified)
            {
                _state = target.state;
            }
            if (target.timeSpecified)
            {
                _time = target.time;
            }
            if (target.buffSnSpecified)
            {
                _buffSn = target.buffSn;
            }
            if (target.selfSpecified)
            {
                _self = target.self;
            }
            if (target.expSpecified)
            {
                _exp = target.exp;
            }
            // Creates the rank lazily before merging, so a non-null target rank always leaves
            // _rank non-null, even when that rank carried no entries.
            if(target.rank != null)
            {
                if(_rank == null)
                {
                    _rank = new DWBDamageRank();
                }
                _rank.UpdateDWBDamageRank(target.rank);
            }
        }
        public override int _msgid() { return MsgDef.SCWorldBossEnter; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCWorldBossStateChange")]
    public class SCWorldBossStateChange : Utils.msg_base
    {

        /// <summary>
        /// This message holds only state and time, stored with the same nullable pattern as in
        /// SCWorldBossEnter.
        /// </summary>
        private int? _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state ?? default(int); }
            set { _state = value; }
        }
        public int getState() { return _state ?? default(int); }
        public void setState(int value) { _state = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stateSpecified
        {
            get { return _state != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_state != null);
                if (shouldExist != exists)
                {
                    _state = shouldExist ? state : (int?)null;
                }
            }
        }
        private bool ShouldSerializestate() { return stateSpecified; }
        private void Resetstate() { stateSpecified = false; }

        private long? _time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long time
        {
            get { return _time ?? default(long); }
            set { _time = value; }
        }
        public long getTime() { return _time ?? default(long); }
        public void setTime(long value) { _time = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeSpecified
        {
            get { return _time != null; }
            set
            {
                bool shouldExist = value;
                bool exists = (_time != null);
                if (shouldExist != exists)
                {
                    _time = shouldExist ? time : (long?)null;
                }
            }
        }
        private bool ShouldSerializetime() { return timeSpecified; }
        private void Resettime() { timeSpecified = false; }
        /// <summary>
        /// Copies state and time only when the source marks them present. An update from a freshly
        /// constructed instance changes nothing.
        /// </summary>
        public void UpdateSCWorldBossStateChange(SCWorldBossStateChange target)
        {
            if (target.stateSpecified)
            {
                _state = target.state;
            }
            if (target.timeSpecified)
            {
                _time = target.time;
            }
        }
        public override int _msgid() { return MsgDef.SCWorldBossStateChange; }
    }
}
