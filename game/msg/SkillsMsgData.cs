/*
 * Defines two protobuf-net message contracts: a per-target stat record (buff number, target id,
 * hp, mp and sp values, death flag) and a caster segment that holds an index and a list of those
 * records. Each scalar field is kept in a nullable backing field where null means "not present".
 * The plain property reads 0 or false when the field is absent, and the Specified flag reports
 * presence. protobuf-net finds the ShouldSerialize and Reset methods by name, so only present
 * fields are written. The Update methods merge another instance into this one, copying only what
 * the source has present, so a partial message can patch state that is already held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Utils;

namespace msg
{
    /// <summary>
    /// One target's state after a buff or skill hit. Every field is optional on the wire and is
    /// tracked separately as present or absent, so a message may carry only the values that
    /// changed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DRoundBuffTargetData")]
    public class DRoundBuffTargetData : msg_base
    {
        public DRoundBuffTargetData()
        {
        }

        /// <summary>
        /// Copies each field only when the source reports it present. Absent source fields never
        /// clear this object's values. Example: if the source has hpCur=50 and no hpMax, this
        /// instance takes 50 and keeps its old hpMax. A null target throws NullReferenceException
        /// on the first check, before any field has changed.
        /// </summary>
        public void UpdateDRoundBuffTargetData(DRoundBuffTargetData target)
        {
            if (target.buffsnSpecified)
            {
                _buffsn = target.buffsn;
            }
            if (target.targetIdSpecified)
            {
                _targetId = target.targetId;
            }
            if (target.hpChgSpecified)
            {
                _hpChg = target.hpChg;
            }
            if (target.hpCurSpecified)
            {
                _hpCur = target.hpCur;
            }
            if (target.hpMaxSpecified)
            {
                _hpMax = target.hpMax;
            }
            if (target.mpCurSpecified)
            {
                _mpCur = target.mpCur;
            }
            if (target.mpMaxSpecified)
            {
                _mpMax = target.mpMax;
            }
            if (target.spCurSpecified)
            {
                _spCur = target.spCur;
            }
            if (target.spMaxSpecified)
            {
                _spMax = target.spMax;
            }
            if (target.isdieSpecified)
            {
                _isdie = target.isdie;
            }
        }

        /// <summary>
        /// Null marks the field absent. Once any value is set, even 0, the field counts as present
        /// and is serialized.
        /// </summary>
        private int? _buffsn = null;
        /// <summary>
        /// Field number 1 is the wire identity and must match the peer's schema. TwosComplement
        /// writes a plain varint, so negative values take ten bytes rather than being
        /// zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"buffsn", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int buffsn
        {
            // An absent field reads as 0 here, so this getter cannot tell absent from an explicit
            // 0; check buffsnSpecified for that.
            get { return _buffsn ?? default(int); }
            set { _buffsn = value; }
        }

        /// <summary>
        /// Returns the same result as the property getter: 0 when the field is absent.
        /// </summary>
        public int getBuffsn()
        {
            return (_buffsn == null) ? default(int) : (int)_buffsn;
        }

        /// <summary>
        /// Any assigned value, including 0, makes the field present.
        /// </summary>
        public void setBuffsn(int value)
        {
            _buffsn = (int)value;
        }

        /// <summary>
        /// Hides the presence flag from XmlSerializer and from property-grid designers, so it only
        /// drives protobuf output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool buffsnSpecified
        {
            get { return _buffsn != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true on
                // an absent field stores the getter's 0 and marks the field present. Setting false
                // on a present field nulls it. All other combinations do nothing, so an existing
                // value is never overwritten.
                if (value == (_buffsn == null))
                    _buffsn = value ? buffsn : (int?)null;
            }
        }

        /// <summary>
        /// protobuf-net calls this by naming convention. Returning false leaves the field out of
        /// the output entirely.
        /// </summary>
        private bool ShouldSerializebuffsn()
        {
            return this.buffsnSpecified;
        }

        /// <summary>
        /// Returns the field to absent, which is the state a new instance starts in.
        /// </summary>
        private void Resetbuffsn()
        {
            this.buffsnSpecified = false;
        }

        /// <summary>
        /// The target identifier is a 64-bit value on field 2, with the same null-means-absent rule
        /// as the other scalars.
        /// </summary>
        private long? _targetId = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"targetId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long targetId
        {
            get { return _targetId ?? default(long); }
            set { _targetId = value; }
        }

        public long getTargetId()
        {
            return (_targetId == null) ? default(long) : (long)_targetId;
        }

        public void setTargetId(long value)
        {
            _targetId = (long)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool targetIdSpecified
        {
            get { return _targetId != null; }
            set
            {
                // Same toggle rule as buffsnSpecified: turning the flag on for an absent id stores
                // 0, and turning it off discards the stored id.
                if (value == (_targetId == null))
                    _targetId = value ? targetId : (long?)null;
            }
        }

        private bool ShouldSerializetargetId()
        {
            return this.targetIdSpecified;
        }

        private void ResettargetId()
        {
            this.targetIdSpecified = false;
        }

        /// <summary>
        /// Field 3. Unlike the current and max values, this field can be absent while hpCur is
        /// present, so consumers must check each flag on its own.
        /// </summary>
        private int? _hpChg = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"hpChg", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int hpChg
        {
            get { return _hpChg ?? default(int); }
            set { _hpChg = value; }
        }

        public int getHpChg()
        {
            return (_hpChg == null) ? default(int) : (int)_hpChg;
        }

        public void setHpChg(int value)
        {
            _hpChg = (int)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpChgSpecified
        {
            get { return _hpChg != null; }
            set
            {
                if (value == (_hpChg == null))
                    _hpChg = value ? hpChg : (int?)null;
            }
        }

        private bool ShouldSerializehpChg()
        {
            return this.hpChgSpecified;
        }

        private void ResethpChg()
        {
            this.hpChgSpecified = false;
        }

        /// <summary>
        /// Field 4. It is merged independently of hpMax, so an update can change the current value
        /// while the max held from earlier stays as it was.
        /// </summary>
        private int? _hpCur = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"hpCur", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int hpCur
        {
            get { return _hpCur ?? default(int); }
            set { _hpCur = value; }
        }

        public int getHpCur()
        {
            return (_hpCur == null) ? default(int) : (int)_hpCur;
        }

        public void setHpCur(int value)
        {
            _hpCur = (int)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpCurSpecified
        {
            get { return _hpCur != null; }
            set
            {
                if (value == (_hpCur == null))
                    _hpCur = value ? hpCur : (int?)null;
            }
        }

        private bool ShouldSerializehpCur()
        {
            return this.hpCurSpecified;
        }

        private void ResethpCur()
        {
            this.hpCurSpecified = false;
        }

        /// <summary>
        /// Field 5. It is optional like the rest; an absent max reads as 0 through the property.
        /// </summary>
        private int? _hpMax = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"hpMax", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int hpMax
        {
            get { return _hpMax ?? default(int); }
            set { _hpMax = value; }
        }

        public int getHpMax()
        {
            return (_hpMax == null) ? default(int) : (int)_hpMax;
        }

        public void setHpMax(int value)
        {
            _hpMax = (int)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpMaxSpecified
        {
            get { return _hpMax != null; }
            set
            {
                if (value == (_hpMax == null))
                    _hpMax = value ? hpMax : (int?)null;
            }
        }

        private bool ShouldSerializehpMax()
        {
            return this.hpMaxSpecified;
        }

        private void ResethpMax()
        {
            this.hpMaxSpecified = false;
        }

        /// <summary>
        /// Field 6. It follows the same nullable-presence pattern as the hp fields.
        /// </summary>
        private int? _mpCur = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"mpCur", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int mpCur
        {
            get { return _mpCur ?? default(int); }
            set { _mpCur = value; }
        }

        public int getMpCur()
        {
            return (_mpCur == null) ? default(int) : (int)_mpCur;
        }

        public void setMpCur(int value)
        {
            _mpCur = (int)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mpCurSpecified
        {
            get { return _mpCur != null; }
            set
            {
                if (value == (_mpCur == null))
                    _mpCur = value ? mpCur : (int?)null;
            }
        }

        private bool ShouldSerializempCur()
        {
            return this.mpCurSpecified;
        }

        private void ResetmpCur()
        {
            this.mpCurSpecified = false;
        }

        /// <summary>
        /// Field 7. It is merged only when present in the source message.
        /// </summary>
        private int? _mpMax = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"mpMax", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int mpMax
        {
            get { return _mpMax ?? default(int); }
            set { _mpMax = value; }
        }

        public int getMpMax()
        {
            return (_mpMax == null) ? default(int) : (int)_mpMax;
        }

        public void setMpMax(int value)
        {
            _mpMax = (int)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mpMaxSpecified
        {
            get { return _mpMax != null; }
            set
            {
                if (value == (_mpMax == null))
                    _mpMax = value ? mpMax : (int?)null;
            }
        }

        private bool ShouldSerializempMax()
        {
            return this.mpMaxSpecified;
        }

        private void ResetmpMax()
        {
            this.mpMaxSpecified = false;
        }

        /// <summary>
        /// Field 8. It uses the same optional int pattern; 0 from the getter may mean absent.
        /// </summary>
        private int? _spCur = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"spCur", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int spCur
        {
            get { return _spCur ?? default(int); }
            set { _spCur = value; }
        }

        public int getSpCur()
        {
            return (_spCur == null) ? default(int) : (int)_spCur;
        }

        public void setSpCur(int value)
        {
            _spCur = (int)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool spCurSpecified
        {
            get { return _spCur != null; }
            set
            {
                if (value == (_spCur == null))
                    _spCur = value ? spCur : (int?)null;
            }
        }

        private bool ShouldSerializespCur()
        {
            return this.spCurSpecified;
        }

        private void ResetspCur()
        {
            this.spCurSpecified = false;
        }

        /// <summary>
        /// Field 9. It is the last integer field of the record.
        /// </summary>
        private int? _spMax = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name=@"spMax", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int spMax
        {
            get { return _spMax ?? default(int); }
            set { _spMax = value; }
        }

        public int getSpMax()
        {
            return (_spMax == null) ? default(int) : (int)_spMax;
        }

        public void setSpMax(int value)
        {
            _spMax = (int)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool spMaxSpecified
        {
            get { return _spMax != null; }
            set
            {
                if (value == (_spMax == null))
                    _spMax = value ? spMax : (int?)null;
            }
        }

        private bool ShouldSerializespMax()
        {
            return this.spMaxSpecified;
        }

        private void ResetspMax()
        {
            this.spMaxSpecified = false;
        }

        /// <summary>
        /// Field 10 uses the default bool encoding, a varint of 0 or 1. Absent and false both read
        /// as false through the property.
        /// </summary>
        private bool? _isdie = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name=@"isdie", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public bool isdie
        {
            get { return _isdie ?? default(bool); }
            set { _isdie = value; }
        }

        public bool getIsdie()
        {
            return (_isdie == null) ? default(bool) : (bool)_isdie;
        }

        public void setIsdie(bool value)
        {
            _isdie = (bool)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isdieSpecified
        {
            get { return _isdie != null; }
            set
            {
                // Turning the flag on for an absent value stores false, so the field is then sent
                // explicitly as false.
                if (value == (_isdie == null))
                    _isdie = value ? isdie : (bool?)null;
            }
        }

        private bool ShouldSerializeisdie()
        {
            return this.isdieSpecified;
        }

        private void Resetisdie()
        {
            this.isdieSpecified = false;
        }
    }

    /// <summary>
    /// One segment of a skill round: an index plus the per-target results produced in that segment.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DRoundSkillSegmentCaster")]
    public class DRoundSkillSegmentCaster : msg_base
    {
        public DRoundSkillSegmentCaster()
        {
        }

        /// <summary>
        /// Merges a source segment into this one. nIndex is copied only if present. The target list
        /// is replaced wholesale only when the source list is non-empty, so an empty source list
        /// leaves existing entries in place; this merge can never clear the list. Entries are added
        /// by reference, so both segments then share the same record objects.
        /// </summary>
        public void UpdateDRoundSkillSegmentCaster(DRoundSkillSegmentCaster target)
        {
            if (target.nIndexSpecified)
            {
                _nIndex = target.nIndex;
            }
            if (target.targetList.Count > 0)
            {
                // Clearing first makes the result equal the source list instead of appending to
                // old entries, which would duplicate targets across repeated merges.
                this._targetList.Clear();
                for (int i = 0; i < target.targetList.Count; ++i)
                {
                    this._targetList.Add(target.targetList[i]);
                }
            }
        }

        /// <summary>
        /// Field 1 of the segment, with the same null-means-absent rule as the target record's
        /// fields.
        /// </summary>
        private int? _nIndex = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nIndex", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex ?? default(int); }
            set { _nIndex = value; }
        }

        public int getNIndex()
        {
            return (_nIndex == null) ? default(int) : (int)_nIndex;
        }

        public void setNIndex(int value)
        {
            _nIndex = (int)value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIndexSpecified
        {
            get { return _nIndex != null; }
            set
            {
                // As with the other flags, enabling presence on an absent index stores 0, and
                // disabling it drops the value.
                if (value == (_nIndex == null))
                    _nIndex = value ? nIndex : (int?)null;
            }
        }

        private bool ShouldSerializenIndex()
        {
            return this.nIndexSpecified;
        }

        private void ResetnIndex()
        {
            this.nIndexSpecified = false;
        }

        /// <summary>
        /// Readonly and without a setter, so the list is never null. On deserialization
        /// protobuf-net adds items to this existing instance. A repeated field has no Specified
        /// flag; an empty list simply writes nothing.
        /// </summary>
        private readonly List<DRoundBuffTargetData> _targetList = new List<DRoundBuffTargetData>();
        [global::ProtoBuf.ProtoMember(2, Name=@"targetList", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<DRoundBuffTargetData> targetList
        {
            // Returns the live list rather than a copy, so callers add or remove targets on it
            // directly.
            get { return _targetList; }
        }
    }

}
