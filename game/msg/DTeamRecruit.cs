/*
 * Describes one team recruitment entry: six optional scalar fields (team id, sequence number,
 * name, difficulty, creation time and remaining time) plus a nested DTeamInfo. Each scalar sits in
 * a nullable or reference field where null means unset. Its property and get/set methods read 0 or
 * an empty string when unset, and its Specified flag and ShouldSerialize method let protobuf-net
 * skip unset fields. UpdateDTeamRecruit merges another entry field by field and folds the nested
 * team into this object's own DTeamInfo.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"DTeamRecruit")]
	public class DTeamRecruit : Utils.msg_base
	{
		
	     /// <summary>
	     /// Unset until assigned; the teamId getter turns null into 0, so test teamIdSpecified to
	     /// tell an absent id from a zero one.
	     /// </summary>
	     private System.Nullable<long> _teamId;
	    
	     private System.Nullable<int> _sn;
	    
	     /// <summary>
	     /// A reference type, so null alone marks it unset, with no Nullable wrapper.
	     /// </summary>
	     private string _name;
	    
	     private System.Nullable<int> _difficulty;
	    
	     private System.Nullable<long> _createTime;
	    
	     private System.Nullable<long> _surplus;
	    
	     /// <summary>
	     /// Stays null until a team is assigned or merged in; unlike the scalar getters, team and
	     /// getTeam return null as it is.
	     /// </summary>
	     private DTeamInfo _team = null;
	    
	    /// <summary>
		/// 更新方法
		/// </summary>
		public void UpdateDTeamRecruit(DTeamRecruit target)
		{
			
		    // Each scalar is copied only when it is set in target, so unset fields keep their
		    // values and this method never clears anything.
		    if(target.teamIdSpecified){
		        _teamId = target.teamId;
		    }
			
		    if(target.snSpecified){
		        _sn = target.sn;
		    }
			
		    if(target.nameSpecified){
		        _name = target.name;
		    }
			
		    if(target.difficultySpecified){
		        _difficulty = target.difficulty;
		    }
			
		    if(target.createTimeSpecified){
		        _createTime = target.createTime;
		    }
			
		    if(target.surplusSpecified){
		        _surplus = target.surplus;
		    }
			
		    // A null target.team leaves _team untouched; otherwise this message keeps its own
		    // DTeamInfo, created on first need, and passes target.team to UpdateDTeamInfo instead
		    // of storing target's reference.
		    if(target.team != null) {
		        if (_team == null) {
					_team = new DTeamInfo();
				}
		        _team.UpdateDTeamInfo(target.team);
		    }
		}
		
		/// <summary>
		/// 组队编号
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long teamId
		{
			// A set value is written as a plain varint under the TwosComplement format rather than
			// zigzag, so a negative id costs ten bytes.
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
			// Acts only when the requested state differs: true on an unset id stores teamId, which
			// then reads 0, and false on a set id makes it null; repeating the current state does
			// nothing.
			set { if (value == (_teamId == null)) _teamId = value ? teamId : (System.Nullable<long>)null; }
		}
		
		/// <summary>
		/// ShouldSerializeteamId lets protobuf-net skip the field when it is unset, and ResetteamId
		/// clears it through the Specified flag.
		/// </summary>
		private bool ShouldSerializeteamId() { return teamIdSpecified; }
		
		private void ResetteamId() { teamIdSpecified = false; }
		
		/// <summary>
		/// 变更序列
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		
		public int getSn()
		{
		    return _sn ?? default(int);
		}
		
		public void setSn(int value)
		{
		    _sn = value;	
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			set { if (value == (_sn == null)) _sn = value ? sn : (System.Nullable<int>)null; }
		}
		
		private bool ShouldSerializesn() { return snSpecified; }
		
		private void Resetsn() { snSpecified = false; }
		
		/// <summary>
		/// 队伍名称
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name ?? string.Empty; }
			set { _name = value; }
		}
		
		public string getName()
		{
		    return _name ?? string.Empty;
		}
		
		public void setName(string value)
		{
		    _name = value;	
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return _name != null; }
			// Setting true on a null name stores name, which then reads string.Empty, so the field
			// becomes set and is written as an empty string; setting false makes it null again.
			set { if (value == (_name == null)) _name = value ? name : null; }
		}
		
		private bool ShouldSerializename() { return nameSpecified; }
		
		private void Resetname() { nameSpecified = false; }
		
		/// <summary>
		/// 挑战等级
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int difficulty
		{
			get { return _difficulty ?? default(int); }
			set { _difficulty = value; }
		}
		
		public int getDifficulty()
		{
		    return _difficulty ?? default(int);
		}
		
		public void setDifficulty(int value)
		{
		    _difficulty = value;	
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool difficultySpecified
		{
			get { return _difficulty != null; }
			set { if (value == (_difficulty == null)) _difficulty = value ? difficulty : (System.Nullable<int>)null; }
		}
		
		private bool ShouldSerializedifficulty() { return difficultySpecified; }
		
		private void Resetdifficulty() { difficultySpecified = false; }
		
		/// <summary>
		/// 创建时间
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long createTime
		{
			get { return _createTime ?? default(long); }
			set { _createTime = value; }
		}
		
		public long getCreateTime()
		{
		    return _createTime ?? default(long);
		}
		
		public void setCreateTime(long value)
		{
		    _createTime = value;	
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool createTimeSpecified
		{
			get { return _createTime != null; }
			set { if (value == (_createTime == null)) _createTime = value ? createTime : (System.Nullable<long>)null; }
		}
		
		private bool ShouldSerializecreateTime() { return createTimeSpecified; }
		
		private void ResetcreateTime() { createTimeSpecified = false; }
		
		/// <summary>
		/// 挑战剩余时间
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"surplus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long surplus
		{
			get { return _surplus ?? default(long); }
			set { _surplus = value; }
		}
		
		public long getSurplus()
		{
		    return _surplus ?? default(long);
		}
		
		public void setSurplus(long value)
		{
		    _surplus = value;	
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool surplusSpecified
		{
			get { return _surplus != null; }
			set { if (value == (_surplus == null)) _surplus = value ? surplus : (System.Nullable<long>)null; }
		}
		
		private bool ShouldSerializesurplus() { return surplusSpecified; }
		
		private void Resetsurplus() { surplusSpecified = false; }
		
		/// <summary>
		/// 队伍详细信息
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public DTeamInfo team
		{
			// The setter stores the given reference, so it is shared with the caller, unlike
			// UpdateDTeamRecruit, which merges into this message's own instance.
			get { return _team; }
			set { _team = value; }
		}
		
		public DTeamInfo getTeam()
		{
		    return _team;
		}
		
		public void setTeam(DTeamInfo value)
		{
		    _team = value;	
		}

		
		
	}
}
