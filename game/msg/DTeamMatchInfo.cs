/*
 * Holds one team-matching record (team and captain identity, captain name, profession, level,
 * target and a level range) as a protobuf-net message. Every field is stored in a nullable backing
 * field, and null means "not present". Public getters turn null into 0 or an empty string. Each
 * field's Specified flag and its ShouldSerialize method report presence, so only fields that have
 * been set are written. UpdateDTeamMatchInfo merges another instance into this one field by field,
 * using the same presence flags.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
    /// <summary>
    /// The contract name and the ProtoMember numbers 1 to 8 below are the wire identity of the
    /// message, so renumbering a member breaks exchange with peers that use the old numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DTeamMatchInfo")]
    public class DTeamMatchInfo : Utils.msg_base
    {
        public DTeamMatchInfo() {}
        /// <summary>
        /// Copies only the fields present on target, so absent fields leave this instance's values
        /// alone and a merge can never clear a field. If target is null, the first presence check
        /// throws a NullReferenceException.
        /// </summary>
        public void UpdateDTeamMatchInfo(DTeamMatchInfo target)
        {
            if(target.teamIdSpecified)
            {
                _teamId = target.teamId;
            }
            if(target.captainIdSpecified)
            {
                _captainId = target.captainId;
            }
            if(target.captainNameSpecified)
            {
                _captainName = target.captainName;
            }
            if(target.professionSpecified)
            {
                _profession = target.profession;
            }
            if(target.levelSpecified)
            {
                _level = target.level;
            }
            // Here target is the parameter and target.target is that message's int field, which is
            // copied into this instance's _target.
            if(target.targetSpecified)
            {
                _target = target.target;
            }
            if(target.minLvSpecified)
            {
                _minLv = target.minLv;
            }
            if(target.maxLvSpecified)
            {
                _maxLv = target.maxLv;
            }
        }
        
        /// <summary>
        /// Null means the teamId was never set or was reset. A stored 0 is different, because it
        /// counts as present and is serialized.
        /// </summary>
        private long? _teamId;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative id costs ten bytes on the wire
        /// instead of being zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long teamId
        {
            // Reading an absent field gives 0, so callers who must tell "absent" from "zero" have
            // to check teamIdSpecified.
            get { return _teamId ?? default(long); }
            set { _teamId = value; }
        }
        /// <summary>
        /// Java-style accessor with the same behaviour as the property: null reads as 0 and any
        /// write marks the field present.
        /// </summary>
        public long getTeamId()
        {
            return _teamId ?? default(long);
        }
        public void setTeamId(long value)
        {
            _teamId = value;
        }
        /// <summary>
        /// Hidden from property grids and XML serialization, because it only mirrors whether
        /// _teamId is null.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public bool teamIdSpecified
        {
            get { return _teamId != null; }
            // Acts only when the requested state differs from the current one. Setting true while
            // null stores the getter's default, so _teamId becomes 0 and present. Setting false
            // while it holds 5 makes it null. Setting true while it holds 5 leaves the 5 in place.
            set { if (value == (_teamId==null)) _teamId = value ? teamId : (long?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention when writing, so absent fields are left out
        /// of the output.
        /// </summary>
        private bool ShouldSerializeteamId() { return teamIdSpecified; }
        /// <summary>
        /// Resets by clearing presence, which returns the field to null rather than writing 0 into
        /// it.
        /// </summary>
        private void ResetteamId() { teamIdSpecified = false; }
        
        private long? _captainId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"captainId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long captainId
        {
            get { return _captainId ?? default(long); }
            set { _captainId = value; }
        }
        public long getCaptainId()
        {
            return _captainId ?? default(long);
        }
        public void setCaptainId(long value)
        {
            _captainId = value;
        }
        [Browsable(false)]
        [XmlIgnoreAttribute]
        public bool captainIdSpecified
        {
            get { return _captainId != null; }
            set { if (value == (_captainId==null)) _captainId = value ? captainId : (long?)null; }
        }
        private bool ShouldSerializecaptainId() { return captainIdSpecified; }
        private void ResetcaptainId() { captainIdSpecified = false; }
        
        /// <summary>
        /// Unlike the numeric fields, this can be made absent again by assigning null through the
        /// property or setter.
        /// </summary>
        private string _captainName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"captainName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string captainName
        {
            // An absent name reads as string.Empty, so an empty string and a missing name look the
            // same unless captainNameSpecified is checked.
            get { return _captainName ?? string.Empty; }
            set { _captainName = value; }
        }
        public string getCaptainName()
        {
            return _captainName ?? string.Empty;
        }
        public void setCaptainName(string value)
        {
            // Passing null here clears presence. Passing "" keeps the field present with an empty
            // value.
            _captainName = value;
        }
        [Browsable(false)]
        [XmlIgnoreAttribute]
        public bool captainNameSpecified
        {
            get { return _captainName != null; }
            // Turning the flag on while the name is null stores string.Empty, which makes an empty
            // name present.
            set { if (value == (_captainName==null)) _captainName = value ? captainName : (string)null; }
        }
        private bool ShouldSerializecaptainName() { return captainNameSpecified; }
        private void ResetcaptainName() { captainNameSpecified = false; }
        
        /// <summary>
        /// Profession, level, target, minLv and maxLv follow the same nullable pattern as teamId,
        /// only with int values.
        /// </summary>
        private int? _profession;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int profession
        {
            get { return _profession ?? default(int); }
            set { _profession = value; }
        }
        public int getProfession()
        {
            return _profession ?? default(int);
        }
        public void setProfession(int value)
        {
            _profession = value;
        }
        [Browsable(false)]
        [XmlIgnoreAttribute]
        public bool professionSpecified
        {
            get { return _profession != null; }
            set { if (value == (_profession==null)) _profession = value ? profession : (int?)null; }
        }
        private bool ShouldSerializeprofession() { return professionSpecified; }
        private void Resetprofession() { professionSpecified = false; }
        
        private int? _level;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        public int getLevel()
        {
            return _level ?? default(int);
        }
        public void setLevel(int value)
        {
            _level = value;
        }
        [Browsable(false)]
        [XmlIgnoreAttribute]
        public bool levelSpecified
        {
            get { return _level != null; }
            set { if (value == (_level==null)) _level = value ? level : (int?)null; }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }
        
        private int? _target;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target
        {
            get { return _target ?? default(int); }
            set { _target = value; }
        }
        public int getTarget()
        {
            return _target ?? default(int);
        }
        public void setTarget(int value)
        {
            _target = value;
        }
        [Browsable(false)]
        [XmlIgnoreAttribute]
        public bool targetSpecified
        {
            get { return _target != null; }
            set { if (value == (_target==null)) _target = value ? target : (int?)null; }
        }
        private bool ShouldSerializetarget() { return targetSpecified; }
        private void Resettarget() { targetSpecified = false; }
        
        /// <summary>
        /// Nothing here checks that minLv is at most maxLv, and either bound can be absent while
        /// the other is present.
        /// </summary>
        private int? _minLv;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"minLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int minLv
        {
            get { return _minLv ?? default(int); }
            set { _minLv = value; }
        }
        public int getMinLv()
        {
            return _minLv ?? default(int);
        }
        public void setMinLv(int value)
        {
            _minLv = value;
        }
        [Browsable(false)]
        [XmlIgnoreAttribute]
        public bool minLvSpecified
        {
            get { return _minLv != null; }
            set { if (value == (_minLv==null)) _minLv = value ? minLv : (int?)null; }
        }
        private bool ShouldSerializeminLv() { return minLvSpecified; }
        private void ResetminLv() { minLvSpecified = false; }
        
        private int? _maxLv;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxLv
        {
            get { return _maxLv ?? default(int); }
            set { _maxLv = value; }
        }
        public int getMaxLv()
        {
            return _maxLv ?? default(int);
        }
        public void setMaxLv(int value)
        {
            _maxLv = value;
        }
        [Browsable(false)]
        [XmlIgnoreAttribute]
        public bool maxLvSpecified
        {
            get { return _maxLv != null; }
            // Same rule as the other flags: true on an absent maxLv stores 0, and false clears it
            // to null.
            set { if (value == (_maxLv==null)) _maxLv = value ? maxLv : (int?)null; }
        }
        /// <summary>
        /// Together with ResetmaxLv, this lets protobuf-net skip or clear maxLv by presence, in the
        /// same way as the other seven fields.
        /// </summary>
        private bool ShouldSerializemaxLv() { return maxLvSpecified; }
        private void ResetmaxLv() { maxLvSpecified = false; }
    }
}
