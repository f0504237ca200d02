/*
 * Describes one team member as a protocol-buffer message for protobuf-net, in which each field is
 * either present or absent. Every field sits in a nullable backing field where null means absent.
 * The property and its get/set method pair share that field, and reads fall back to 0, false or an
 * empty string. The *Specified, ShouldSerialize* and Reset* members report or toggle presence so
 * serialization can skip absent fields. UpdateDTeamMember copies only the present fields of
 * another instance into this one. Instances of this class fill the member list of DTeamInfo, whose
 * merge shares them by reference.
 */
namespace msg
{
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"DTeamMember")]
	public class DTeamMember : global::Utils.msg_base {
		/// <summary>
		/// All thirteen backing fields start null, so a new instance serializes with no fields at
		/// all.
		/// </summary>
		private long? _teamId = null;
		private long? _humanId = null;
		private string _humanName = null;
		private int? _combat = null;
		private long? _joinTime = null;
		private string _modelSn = null;
		private int? _level = null;
		private int? _memberType = null;
		private int? _profession = null;
		private int? _vipLevel = null;
		private bool? _online = null;
		private long? _remainingTime = null;
		private bool? _follow = null;

		/// <summary>
		/// Patches this member with target's present fields; fields absent in target keep their
		/// current values. Absence cannot be carried over, so a field that is present here stays
		/// present after any merge. Unlike the team merge, there is no list to handle, so every
		/// field follows the same rule. A null target throws on the first check.
		/// </summary>
		public void UpdateDTeamMember(DTeamMember target)
		{
			if(target.teamIdSpecified)
				_teamId = target.teamId;
			if(target.humanIdSpecified)
				_humanId = target.humanId;
			// A string counts as present whenever it is non-null, so an empty humanName in target
			// still overwrites the current name.
			if(target.humanNameSpecified)
				_humanName = target.humanName;
			if(target.combatSpecified)
				_combat = target.combat;
			if(target.joinTimeSpecified)
				_joinTime = target.joinTime;
			if(target.modelSnSpecified)
				_modelSn = target.modelSn;
			if(target.levelSpecified)
				_level = target.level;
			if(target.memberTypeSpecified)
				_memberType = target.memberType;
			if(target.professionSpecified)
				_profession = target.profession;
			if(target.vipLevelSpecified)
				_vipLevel = target.vipLevel;
			if(target.onlineSpecified)
				_online = target.online;
			if(target.remainingTimeSpecified)
				_remainingTime = target.remainingTime;
			if(target.followSpecified)
				_follow = target.follow;
		}

		/// <summary>
		/// The tag numbers, not the property names, identify fields on the wire, so renumbering
		/// breaks compatibility with data already written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long teamId
		{
			get { return _teamId ?? default(long); }
			set { _teamId = value; }
		}
		
		public long getTeamId()
		{
			return _teamId ?? default(long);
		}
		
		public void setTeamId(long value)
		{
			_teamId = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool teamIdSpecified
		{
			get { return _teamId != null; }
			set
			{
				// Changes presence only when the requested state differs from the current one.
				// Example: with _teamId null, setting true stores the fallback 0; with _teamId 42,
				// setting false stores null, and setting true keeps 42.
				if (value == (_teamId == null))
					_teamId = value ? teamId : (long?)null;
			}
		}
		/// <summary>
		/// Lets protobuf-net skip the field when it is absent. The reset goes through the Specified
		/// setter, so a present value becomes null.
		/// </summary>
		private bool ShouldSerializeteamId() { return teamIdSpecified; }
		private void ResetteamId() { teamIdSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long humanId
		{
			get { return _humanId ?? default(long); }
			set { _humanId = value; }
		}
		
		public long getHumanId()
		{
			return _humanId ?? default(long);
		}
		
		public void setHumanId(long value)
		{
			_humanId = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool humanIdSpecified
		{
			get { return _humanId != null; }
			set
			{
				if (value == (_humanId == null))
					_humanId = value ? humanId : (long?)null;
			}
		}
		private bool ShouldSerializehumanId() { return humanIdSpecified; }
		private void ResethumanId() { humanIdSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"humanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string humanName
		{
			// Returns an empty string when absent, so callers never receive null from this getter.
			get { return _humanName ?? string.Empty; }
			set { _humanName = (string)value; }
		}
		
		public string getHumanName()
		{
			return _humanName ?? string.Empty;
		}
		
		/// <summary>
		/// Passing null here makes the name absent, and humanNameSpecified then reads false.
		/// </summary>
		public void setHumanName(string value)
		{
			_humanName = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool humanNameSpecified
		{
			get { return _humanName != null; }
			set
			{
				if (value == (_humanName == null))
					_humanName = value ? humanName : (string)null;
			}
		}
		private bool ShouldSerializehumanName() { return humanNameSpecified; }
		private void ResethumanName() { humanNameSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int combat
		{
			get { return _combat ?? default(int); }
			set { _combat = value; }
		}
		
		public int getCombat()
		{
			return _combat ?? default(int);
		}
		
		public void setCombat(int value)
		{
			_combat = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool combatSpecified
		{
			get { return _combat != null; }
			set
			{
				if (value == (_combat == null))
					_combat = value ? combat : (int?)null;
			}
		}
		private bool ShouldSerializecombat() { return combatSpecified; }
		private void Resetcombat() { combatSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"joinTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long joinTime
		{
			get { return _joinTime ?? default(long); }
			set { _joinTime = value; }
		}
		
		public long getJoinTime()
		{
			return _joinTime ?? default(long);
		}
		
		public void setJoinTime(long value)
		{
			_joinTime = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool joinTimeSpecified
		{
			get { return _joinTime != null; }
			set
			{
				if (value == (_joinTime == null))
					_joinTime = value ? joinTime : (long?)null;
			}
		}
		private bool ShouldSerializejoinTime() { return joinTimeSpecified; }
		private void ResetjoinTime() { joinTimeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"modelSn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string modelSn
		{
			// Follows the same string rules as humanName: null means absent, and reads give an
			// empty string instead.
			get { return _modelSn ?? string.Empty; }
			set { _modelSn = (string)value; }
		}
		
		public string getModelSn()
		{
			return _modelSn ?? string.Empty;
		}
		
		public void setModelSn(string value)
		{
			_modelSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool modelSnSpecified
		{
			get { return _modelSn != null; }
			set
			{
				if (value == (_modelSn == null))
					_modelSn = value ? modelSn : (string)null;
			}
		}
		private bool ShouldSerializemodelSn() { return modelSnSpecified; }
		private void ResetmodelSn() { modelSnSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			// An absent level and a present level 0 both read as 0; levelSpecified separates them.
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
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"memberType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int memberType
		{
			// An absent memberType reads as 0, so a reader that needs to know whether the field
			// was present must check memberTypeSpecified.
			get { return _memberType ?? default(int); }
			set { _memberType = value; }
		}
		
		public int getMemberType()
		{
			return _memberType ?? default(int);
		}
		
		public void setMemberType(int value)
		{
			_memberType = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool memberTypeSpecified
		{
			get { return _memberType != null; }
			set
			{
				if (value == (_memberType == null))
					_memberType = value ? memberType : (int?)null;
			}
		}
		private bool ShouldSerializememberType() { return memberTypeSpecified; }
		private void ResetmemberType() { memberTypeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int profession
		{
			// Reads as 0 when absent, so any code that branches on the profession value sees the
			// same result for an absent field and a present 0.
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
		
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int vipLevel
		{
			get { return _vipLevel ?? default(int); }
			set { _vipLevel = value; }
		}
		
		public int getVipLevel()
		{
			return _vipLevel ?? default(int);
		}
		
		public void setVipLevel(int value)
		{
			_vipLevel = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool vipLevelSpecified
		{
			get { return _vipLevel != null; }
			set
			{
				if (value == (_vipLevel == null))
					_vipLevel = value ? vipLevel : (int?)null;
			}
		}
		private bool ShouldSerializevipLevel() { return vipLevelSpecified; }
		private void ResetvipLevel() { vipLevelSpecified = false; }
		
		/// <summary>
		/// The tags jump from 10 to 14, and tags 11 to 13 are not declared in this class, so new
		/// fields must not reuse numbers that may already appear in stored or sent data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool online
		{
			// An absent online flag reads as false, which cannot be told apart from an explicit
			// false without onlineSpecified.
			get { return _online ?? default(bool); }
			set { _online = value; }
		}
		
		public bool getOnline()
		{
			return _online ?? default(bool);
		}
		
		public void setOnline(bool value)
		{
			_online = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool onlineSpecified
		{
			get { return _online != null; }
			set
			{
				if (value == (_online == null))
					_online = value ? online : (bool?)null;
			}
		}
		private bool ShouldSerializeonline() { return onlineSpecified; }
		private void Resetonline() { onlineSpecified = false; }
		
		/// <summary>
		/// This remainingTime is a separate field with tag 15, independent of the team's
		/// remainingTime with tag 9.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"remainingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long remainingTime
		{
			get { return _remainingTime ?? default(long); }
			set { _remainingTime = value; }
		}
		
		public long getRemainingTime()
		{
			return _remainingTime ?? default(long);
		}
		
		public void setRemainingTime(long value)
		{
			_remainingTime = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool remainingTimeSpecified
		{
			get { return _remainingTime != null; }
			set
			{
				if (value == (_remainingTime == null))
					_remainingTime = value ? remainingTime : (long?)null;
			}
		}
		private bool ShouldSerializeremainingTime() { return remainingTimeSpecified; }
		private void ResetremainingTime() { remainingTimeSpecified = false; }
		
		/// <summary>
		/// Like online, follow reads false when absent, and any assignment, even false, marks it
		/// present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"follow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool follow
		{
			get { return _follow ?? default(bool); }
			set { _follow = value; }
		}
		
		public bool getFollow()
		{
			return _follow ?? default(bool);
		}
		
		public void setFollow(bool value)
		{
			_follow = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool followSpecified
		{
			get { return _follow != null; }
			// Setting true on an absent follow stores false, so the field turns present with a
			// false value.
			set
			{
				if (value == (_follow == null))
					_follow = value ? follow : (bool?)null;
			}
		}
		/// <summary>
		/// These last helpers follow the same pattern as the others, so protobuf-net writes follow
		/// only when it is present.
		/// </summary>
		private bool ShouldSerializefollow() { return followSpecified; }
		private void Resetfollow() { followSpecified = false; }
	}
}
