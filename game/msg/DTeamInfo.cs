/*
 * Holds one team's state as a protocol-buffer message serialized with protobuf-net, where every
 * scalar field can be either set or absent. Each scalar lives in a nullable backing field: null
 * means absent. The public property and its get/set method pair read and write that field, falling
 * back to the type's default when it is absent. The matching *Specified property, ShouldSerialize*
 * and Reset* helpers report or change whether the field is present. UpdateDTeamInfo merges another
 * instance into this one field by field, so a partial message can patch a fuller one.
 */
namespace msg
{
	
	
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"DTeamInfo")]
	public class DTeamInfo : global::Utils.msg_base {
		/// <summary>
		/// Every scalar backing field starts null, so a fresh instance has no field present, and
		/// reading any of them gives 0, false or an empty string.
		/// </summary>
		private long? _teamId = null;
		private long? _captainId = null;
		private string _captainName = null;
		private int? _captainLv = null;
		private int? _target = null;
		private int? _openLevel = null;
		/// <summary>
		/// The member list is created once and never replaced; memberList has only a getter, so
		/// deserialization and UpdateDTeamInfo both work on this same list instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::msg.DTeamMember> _memberList = new global::System.Collections.Generic.List<global::msg.DTeamMember>();
		private bool? _autoJoin = null;
		private long? _remainingTime = null;
		private int? _instanceSn = null;

		/// <summary>
		/// Merges target into this instance. A scalar is overwritten only when target has it
		/// present, so absent fields in target leave the current values alone, and no scalar can be
		/// cleared to absent through this method. A null target throws NullReferenceException on
		/// the first check.
		/// </summary>
		public void UpdateDTeamInfo(DTeamInfo target)
		{
			if(target.teamIdSpecified)
				_teamId = target.teamId;
			if(target.captainIdSpecified)
				_captainId = target.captainId;
			if(target.captainNameSpecified)
				_captainName = target.captainName;
			if(target.captainLvSpecified)
				_captainLv = target.captainLv;
			if(target.targetSpecified)
				_target = target.target;
			if(target.openLevelSpecified)
				_openLevel = target.openLevel;
			// The member list is replaced as a whole only when target carries at least one member.
			// An empty list in target is treated like an absent field, so the current members stay
			// and the list cannot be emptied through this merge.
			if(target.memberList.Count > 0)
			{
				// Clearing first makes the result a copy of target's list rather than a union. The
				// DTeamMember objects are added by reference, so both instances then share the
				// same member objects.
				_memberList.Clear();
                for (int i = 0; i < target.memberList.Count; ++i)
				    _memberList.Add(target.memberList[i]);
			}
			if(target.autoJoinSpecified)
				_autoJoin = target.autoJoin;
			if(target.remainingTimeSpecified)
				_remainingTime = target.remainingTime;
			if(target.instanceSnSpecified)
				_instanceSn = target.instanceSn;
		}

		/// <summary>
		/// Tag numbers identify fields on the wire and must stay stable. TwosComplement writes a
		/// plain varint, so a negative value takes the full ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long teamId
		{
			// An absent field reads as 0, so a present 0 and an absent field look the same here;
			// teamIdSpecified tells them apart.
			get { return _teamId ?? default(long); }
			set { _teamId = value; }
		}
		
		public long getTeamId()
		{
			return _teamId ?? default(long);
		}
		
		/// <summary>
		/// Any assignment makes the field present, even assigning 0.
		/// </summary>
		public void setTeamId(long value)
		{
			_teamId = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool teamIdSpecified
		{
			get { return _teamId != null; }
			// The setter acts only when the requested state differs from the current one. With
			// _teamId null, setting true stores teamId's fallback 0. With _teamId 5, setting true
			// leaves 5, and setting false clears it to null.
			set
			{
				if (value == (_teamId == null))
					_teamId = value ? teamId : (long?)null;
			}
		}
		/// <summary>
		/// protobuf-net and System.ComponentModel recognise this ShouldSerialize/Reset naming
		/// pattern, so an absent field is left out of the output and a reset makes it absent.
		/// </summary>
		private bool ShouldSerializeteamId() { return teamIdSpecified; }
		private void ResetteamId() { teamIdSpecified = false; }
		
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
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool captainIdSpecified
		{
			get { return _captainId != null; }
			set
			{
				if (value == (_captainId == null))
					_captainId = value ? captainId : (long?)null;
			}
		}
		private bool ShouldSerializecaptainId() { return captainIdSpecified; }
		private void ResetcaptainId() { captainIdSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"captainName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string captainName
		{
			// Assigning null through the property or setCaptainName makes the field absent again,
			// while the getter still returns an empty string.
			get { return _captainName ?? string.Empty; }
			set { _captainName = (string)value; }
		}
		
		public string getCaptainName()
		{
			return _captainName ?? string.Empty;
		}
		
		public void setCaptainName(string value)
		{
			_captainName = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool captainNameSpecified
		{
			get { return _captainName != null; }
			set
			{
				if (value == (_captainName == null))
					_captainName = value ? captainName : (string)null;
			}
		}
		private bool ShouldSerializecaptainName() { return captainNameSpecified; }
		private void ResetcaptainName() { captainNameSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"captainLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int captainLv
		{
			get { return _captainLv ?? default(int); }
			set { _captainLv = value; }
		}
		
		public int getCaptainLv()
		{
			return _captainLv ?? default(int);
		}
		
		public void setCaptainLv(int value)
		{
			_captainLv = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool captainLvSpecified
		{
			get { return _captainLv != null; }
			set
			{
				if (value == (_captainLv == null))
					_captainLv = value ? captainLv : (int?)null;
			}
		}
		private bool ShouldSerializecaptainLv() { return captainLvSpecified; }
		private void ResetcaptainLv() { captainLvSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool targetSpecified
		{
			get { return _target != null; }
			set
			{
				if (value == (_target == null))
					_target = value ? target : (int?)null;
			}
		}
		private bool ShouldSerializetarget() { return targetSpecified; }
		private void Resettarget() { targetSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int openLevel
		{
			get { return _openLevel ?? default(int); }
			set { _openLevel = value; }
		}
		
		public int getOpenLevel()
		{
			return _openLevel ?? default(int);
		}
		
		public void setOpenLevel(int value)
		{
			_openLevel = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool openLevelSpecified
		{
			get { return _openLevel != null; }
			set
			{
				if (value == (_openLevel == null))
					_openLevel = value ? openLevel : (int?)null;
			}
		}
		private bool ShouldSerializeopenLevel() { return openLevelSpecified; }
		private void ResetopenLevel() { openLevelSpecified = false; }
		
		/// <summary>
		/// This repeated field has no IsRequired flag and no Specified pair; an empty list is how
		/// it is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"memberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::msg.DTeamMember> memberList
		{
			get { return _memberList; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"autoJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool autoJoin
		{
			// An absent autoJoin reads as false, the same as an explicit false; use
			// autoJoinSpecified when the difference matters.
			get { return _autoJoin ?? default(bool); }
			set { _autoJoin = value; }
		}
		
		public bool getAutoJoin()
		{
			return _autoJoin ?? default(bool);
		}
		
		public void setAutoJoin(bool value)
		{
			_autoJoin = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool autoJoinSpecified
		{
			get { return _autoJoin != null; }
			set
			{
				if (value == (_autoJoin == null))
					_autoJoin = value ? autoJoin : (bool?)null;
			}
		}
		private bool ShouldSerializeautoJoin() { return autoJoinSpecified; }
		private void ResetautoJoin() { autoJoinSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"remainingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long remainingTime
		{
			// Follows the same nullable pattern as the other long fields: it reads 0 when absent,
			// and any set makes it present.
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
		
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"instanceSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int instanceSn
		{
			get { return _instanceSn ?? default(int); }
			set { _instanceSn = value; }
		}
		
		public int getInstanceSn()
		{
			return _instanceSn ?? default(int);
		}
		
		public void setInstanceSn(int value)
		{
			_instanceSn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool instanceSnSpecified
		{
			get { return _instanceSn != null; }
			set
			{
				if (value == (_instanceSn == null))
					_instanceSn = value ? instanceSn : (int?)null;
			}
		}
		private bool ShouldSerializeinstanceSn() { return instanceSnSpecified; }
		private void ResetinstanceSn() { instanceSnSpecified = false; }
	}
}
