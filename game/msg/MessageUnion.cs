/*
 * Holds two union records sent as Protocol Buffers: the union itself and one member of it. Every
 * field is optional. Each field has a nullable backing field where null means absent, and a
 * property that reads absent as 0, false or an empty string. A Specified flag tells absent from
 * default, and ShouldSerialize/Reset helpers keep absent fields off the wire. The Update methods
 * merge a partial record into an existing one, copying only the fields the incoming record has
 * set, so a message can carry only some fields while the receiver keeps the rest.
 */
namespace msg
{
	// 联盟相关
	// 联盟数据
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DUnion")]
	public class DUnion: Utils.msg_base
	{
        /// <summary>
        /// Merges field by field: each field set in target is copied, and every other field keeps
        /// its value here. Example: this has name "A" and level 3, target has only level 4 set, and
        /// the result is name "A", level 4. An absent field in target never clears a field here.
        /// target must not be null.
        /// </summary>
        public void UpdateDUnion(DUnion target)
        {
            if (target.unionIdSpecified) this._unionId = target.unionId;
            if (target.nameSpecified) this._name = target.name;
            if (target.noticeSpecified) this._notice = target.notice;
            if (target.leaderSpecified) this._leader = target.leader;
            if (target.levelSpecified) this._level = target.level;
            if (target.limitSpecified) this._limit = target.limit;
            if (target.currentCountSpecified) this._currentCount = target.currentCount;
            if (target.stateSpecified) this._state = target.state;
        }

		/// <summary>
		/// Tag 1, a 64-bit signed id; null means the id was not sent, and the property then reads
		/// 0.
		/// </summary>
		private long? _unionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long unionId
		{
            get { return _unionId ?? default(long); }
			// Assigning any value, including 0, makes the field present.
			set { _unionId = value; }
		}
        // Java Get方法
        public long getUnionId() { return _unionId ?? default(long); }
        // Java Set方法
        public void setUnionId(long value) { _unionId = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool unionIdSpecified
        {
            get { return _unionId != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Turning the
                // flag on stores the current property value, which for an absent id is 0. Turning
                // it off drops the value to null. Setting the flag to its present state does
                // nothing.
                if (value == (_unionId == null))
                    _unionId = value ? unionId : (long?)null;
            }
        }
        /// <summary>
        /// Private helpers named in the ShouldSerialize/Reset pattern that protobuf-net and
        /// component-model tooling find by reflection; they make an unset field skip serialization
        /// and let a reset clear it.
        /// </summary>
        private bool ShouldSerializeunionId() { return unionIdSpecified; }
        private void ResetunionId() { unionIdSpecified = false; }
    
		/// <summary>
		/// Tag 2, a length-delimited string; null is the absent state, while an empty string counts
		/// as present.
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
            // The getter maps null to an empty string, so callers never receive null. Without
            // nameSpecified, though, they cannot tell an absent name from an empty one.
            get { return _name ?? string.Empty; }
			// Assigning null through this setter makes the field absent again; assigning "" makes
			// it present and empty.
			set { _name = value; }
		}
        // Java Get方法
        public string getName() { return _name ?? string.Empty; }
        // Java Set方法
        public void setName(string value) { _name = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set
            {
                // Turning the flag on for an absent name stores name, which is string.Empty, so an
                // empty string is then sent; turning it off sets null.
                if (value == (_name == null))
                    _name = value ? name : (string)null;
            }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }
    
		/// <summary>
		/// Tag 3, with the same string rules as name: null is absent and empty is present.
		/// </summary>
		private string _notice;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string notice
		{
            get { return _notice ?? string.Empty; }
			set { _notice = value; }
		}
        // Java Get方法
        public string getNotice() { return _notice ?? string.Empty; }
        // Java Set方法
        public void setNotice(string value) { _notice = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool noticeSpecified
        {
            get { return _notice != null; }
            set
            {
                // Turning the flag on while absent stores string.Empty; turning it off sets null.
                if (value == (_notice == null))
                    _notice = value ? notice : (string)null;
            }
        }
        private bool ShouldSerializenotice() { return noticeSpecified; }
        private void Resetnotice() { noticeSpecified = false; }
    
		/// <summary>
		/// Tag 4, a string held in the same absent-or-present form.
		/// </summary>
		private string _leader;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string leader
		{
            get { return _leader ?? string.Empty; }
			set { _leader = value; }
		}
        // Java Get方法
        public string getLeader() { return _leader ?? string.Empty; }
        // Java Set方法
        public void setLeader(string value) { _leader = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leaderSpecified
        {
            get { return _leader != null; }
            set
            {
                if (value == (_leader == null))
                    _leader = value ? leader : (string)null;
            }
        }
        private bool ShouldSerializeleader() { return leaderSpecified; }
        private void Resetleader() { leaderSpecified = false; }
    
		/// <summary>
		/// Tag 5; absent reads as level 0, so check levelSpecified before treating 0 as a real
		/// level.
		/// </summary>
		private int? _level;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
            get { return _level ?? default(int); }
			set { _level = value; }
		}
        // Java Get方法
        public int getLevel() { return _level ?? default(int); }
        // Java Set方法
        public void setLevel(int value) { _level = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified
        {
            // Reports presence from the nullable field itself, so there is no separate flag to
            // keep in sync.
            get { return _level != null; }
            set
            {
                if (value == (_level == null))
                    _level = value ? level : (int?)null;
            }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }
    
		/// <summary>
		/// Tag 6, an optional int with the same null-for-absent rule.
		/// </summary>
		private int? _limit;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int limit
		{
            get { return _limit ?? default(int); }
			set { _limit = value; }
		}
        // Java Get方法
        public int getLimit() { return _limit ?? default(int); }
        // Java Set方法
        public void setLimit(int value) { _limit = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool limitSpecified
        {
            // True after any assignment through limit or setLimit, even of 0.
            get { return _limit != null; }
            set
            {
                if (value == (_limit == null))
                    _limit = value ? limit : (int?)null;
            }
        }
        private bool ShouldSerializelimit() { return limitSpecified; }
        private void Resetlimit() { limitSpecified = false; }
    
		/// <summary>
		/// Tag 7; if target carries only this field, UpdateDUnion changes only the count.
		/// </summary>
		private int? _currentCount;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"currentCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currentCount
		{
            get { return _currentCount ?? default(int); }
			set { _currentCount = value; }
		}
        // Java Get方法
        public int getCurrentCount() { return _currentCount ?? default(int); }
        // Java Set方法
        public void setCurrentCount(int value) { _currentCount = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool currentCountSpecified
        {
            get { return _currentCount != null; }
            set
            {
                if (value == (_currentCount == null))
                    _currentCount = value ? currentCount : (int?)null;
            }
        }
        private bool ShouldSerializecurrentCount() { return currentCountSpecified; }
        private void ResetcurrentCount() { currentCountSpecified = false; }
    
		/// <summary>
		/// Tag 8; absent reads 0, the same value a sent 0 gives.
		/// </summary>
		private int? _state;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
            get { return _state ?? default(int); }
			set { _state = value; }
		}
        // Java Get方法
        public int getState() { return _state ?? default(int); }
        // Java Set方法
        public void setState(int value) { _state = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stateSpecified
        {
            get { return _state != null; }
            set
            {
                if (value == (_state == null))
                    _state = value ? state : (int?)null;
            }
        }
        private bool ShouldSerializestate() { return stateSpecified; }
        private void Resetstate() { stateSpecified = false; }
	}
	
	// 联盟成员数据
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DUnionMember")]
	public class DUnionMember: Utils.msg_base
	{
        /// <summary>
        /// Uses the same merge rule as UpdateDUnion over nine fields: each is copied only when set
        /// in target and kept otherwise. Example: a target with only isOnline set to false changes
        /// the online flag and leaves name, level and contribution unchanged. target must not be
        /// null.
        /// </summary>
        public void UpdateDUnionMember(DUnionMember target)
        {
            if (target.memberIdSpecified) this._memberId = target.memberId;
            if (target.memberNameSpecified) this._memberName = target.memberName;
            if (target.typeSpecified) this._type = target.type;
            if (target.levelSpecified) this._level = target.level;
            if (target.contributeSpecified) this._contribute = target.contribute;
            if (target.isOnlineSpecified) this._isOnline = target.isOnline;
            if (target.combatSpecified) this._combat = target.combat;
            if (target.professionSpecified) this._profession = target.profession;
            if (target.unionIdSpecified) this._unionId = target.unionId;
        }

		/// <summary>
		/// Tag 1, a 64-bit id that reads 0 when absent.
		/// </summary>
		private long? _memberId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"memberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long memberId
		{
            get { return _memberId ?? default(long); }
			set { _memberId = value; }
		}
        // Java Get方法
        public long getMemberId() { return _memberId ?? default(long); }
        // Java Set方法
        public void setMemberId(long value) { _memberId = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool memberIdSpecified
        {
            get { return _memberId != null; }
            set
            {
                // Turning the flag on while absent stores 0; turning it off clears the id to null.
                if (value == (_memberId == null))
                    _memberId = value ? memberId : (long?)null;
            }
        }
        private bool ShouldSerializememberId() { return memberIdSpecified; }
        private void ResetmemberId() { memberIdSpecified = false; }
    
		/// <summary>
		/// Tag 2; the string is held as null when absent and exposed as empty.
		/// </summary>
		private string _memberName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"memberName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string memberName
		{
            get { return _memberName ?? string.Empty; }
			set { _memberName = value; }
		}
        // Java Get方法
        public string getMemberName() { return _memberName ?? string.Empty; }
        // Java Set方法
        public void setMemberName(string value) { _memberName = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool memberNameSpecified
        {
            get { return _memberName != null; }
            set
            {
                if (value == (_memberName == null))
                    _memberName = value ? memberName : (string)null;
            }
        }
        private bool ShouldSerializememberName() { return memberNameSpecified; }
        private void ResetmemberName() { memberNameSpecified = false; }
    
		/// <summary>
		/// Tag 3, an int named type that reads 0 when absent.
		/// </summary>
		private int? _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
            get { return _type ?? default(int); }
			set { _type = value; }
		}
        // Java Get方法
        public int getType() { return _type ?? default(int); }
        // Java Set方法
        public void setType(int value) { _type = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            // True only when _type holds a value, whether it was decoded or assigned here.
            get { return _type != null; }
            set
            {
                if (value == (_type == null))
                    _type = value ? type : (int?)null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
    
		/// <summary>
		/// Tag 4 in this class, while level is tag 5 in DUnion. Tags are numbered per message, and
		/// changing one breaks decoding of data written with the old number.
		/// </summary>
		private int? _level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
            get { return _level ?? default(int); }
			set { _level = value; }
		}
        // Java Get方法
        public int getLevel() { return _level ?? default(int); }
        // Java Set方法
        public void setLevel(int value) { _level = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified
        {
            get { return _level != null; }
            set
            {
                if (value == (_level == null))
                    _level = value ? level : (int?)null;
            }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }
    
		/// <summary>
		/// Tag 5, a long. TwosComplement writes a plain signed varint, so a negative value takes
		/// ten bytes while small positive values take one or two.
		/// </summary>
		private long? _contribute;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"contribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long contribute
		{
            get { return _contribute ?? default(long); }
			set { _contribute = value; }
		}
        // Java Get方法
        public long getContribute() { return _contribute ?? default(long); }
        // Java Set方法
        public void setContribute(long value) { _contribute = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool contributeSpecified
        {
            // A present value of 0 reports true here, unlike an absent one.
            get { return _contribute != null; }
            set
            {
                if (value == (_contribute == null))
                    _contribute = value ? contribute : (long?)null;
            }
        }
        private bool ShouldSerializecontribute() { return contributeSpecified; }
        private void Resetcontribute() { contributeSpecified = false; }
    
		/// <summary>
		/// Tag 6, a nullable bool with three states: absent, true and false. The property folds
		/// absent into false, so only isOnlineSpecified shows whether the online state was sent.
		/// </summary>
		private bool? _isOnline;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isOnline
		{
            get { return _isOnline ?? default(bool); }
			set { _isOnline = value; }
		}
        // Java Get方法
        public bool getIsOnline() { return _isOnline ?? default(bool); }
        // Java Set方法
        public void setIsOnline(bool value) { _isOnline = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isOnlineSpecified
        {
            get { return _isOnline != null; }
            set
            {
                // Turning the flag on while absent stores false, so the record then reports the
                // member as sent and offline.
                if (value == (_isOnline == null))
                    _isOnline = value ? isOnline : (bool?)null;
            }
        }
        private bool ShouldSerializeisOnline() { return isOnlineSpecified; }
        private void ResetisOnline() { isOnlineSpecified = false; }
    
		/// <summary>
		/// Tag 7, an int that reads 0 when absent.
		/// </summary>
		private int? _combat;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int combat
		{
            get { return _combat ?? default(int); }
			set { _combat = value; }
		}
        // Java Get方法
        public int getCombat() { return _combat ?? default(int); }
        // Java Set方法
        public void setCombat(int value) { _combat = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combatSpecified
        {
            get { return _combat != null; }
            set
            {
                // Uses the same toggle: turning it on while absent stores 0, and turning it off
                // clears to null.
                if (value == (_combat == null))
                    _combat = value ? combat : (int?)null;
            }
        }
        private bool ShouldSerializecombat() { return combatSpecified; }
        private void Resetcombat() { combatSpecified = false; }
    
		/// <summary>
		/// Tag 8, an int with the same absent rule.
		/// </summary>
		private int? _profession;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int profession
		{
            get { return _profession ?? default(int); }
			set { _profession = value; }
		}
        // Java Get方法
        public int getProfession() { return _profession ?? default(int); }
        // Java Set方法
        public void setProfession(int value) { _profession = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool professionSpecified
        {
            get { return _profession != null; }
            set
            {
                if (value == (_profession == null))
                    _profession = value ? profession : (int?)null;
            }
        }
        private bool ShouldSerializeprofession() { return professionSpecified; }
        private void Resetprofession() { professionSpecified = false; }
    
		/// <summary>
		/// Tag 9, a long kept apart from DUnion's tag 1 unionId, because each class numbers its
		/// fields independently.
		/// </summary>
		private long? _unionId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"unionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long unionId
		{
            get { return _unionId ?? default(long); }
			set { _unionId = value; }
		}
        // Java Get方法
        public long getUnionId() { return _unionId ?? default(long); }
        // Java Set方法
        public void setUnionId(long value) { _unionId = value; }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool unionIdSpecified
        {
            get { return _unionId != null; }
            set
            {
                // Turning the flag on while absent stores 0; turning it off clears to null.
                if (value == (_unionId == null))
                    _unionId = value ? unionId : (long?)null;
            }
        }
        private bool ShouldSerializeunionId() { return unionIdSpecified; }
        private void ResetunionId() { unionIdSpecified = false; }
	}
}
