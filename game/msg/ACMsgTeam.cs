/*
 * Declares the protobuf-net contracts for team messages: member HP and info sync, live position
 * sync, recruit and match requests and results, follow requests and team announcements. Each class
 * keeps its wire fields in private members behind paired properties and get/set methods, and
 * returns a fixed message id from _msgid. Optional scalars are stored as nullables, so "not sent"
 * can be told apart from zero through the matching Specified property. Each UpdateX method merges
 * a received instance into an existing one: it copies only fields the source actually carries,
 * merges nested objects in place, and replaces lists only when the source list is non-empty.
 */
namespace msg{
	
								
/// <summary>
/// 同步队伍成员生命值
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCSyncHp")]
public class SCSyncHp : Utils.msg_base
{
	/// <summary>
	/// Nullable backing fields mark presence: null means the field was absent on the wire, and the
	/// public getters turn that into 0 / 0f.
	/// </summary>
	private long? _humanId;
	private float? _hp;
	private DVector3 _pos = null;
	public SCSyncHp()
	{

	}
	
	/// <summary>
	/// Merges rather than overwrites: absent fields in target leave this instance's values alone.
	/// For example, if this holds humanId 7 and hp 50, and target carries only hp 30, the result is
	/// humanId 7, hp 30.
	/// </summary>
	public void UpdateSCSyncHp(SCSyncHp target)
	{
		if (target.humanIdSpecified)
		{
			this._humanId = target.humanId;
		}
		
		if (target.hpSpecified)
		{
			this._hp = target.hp;
		}
		
		// A null target.pos keeps the current position. A present one is merged field by field
		// into this._pos, which is created first if missing, so any caller holding the old _pos
		// reference sees the update.
		if (target.pos != null)
		{
			if (this._pos == null)
			{
				this._pos = new DVector3();
			}
				
			this._pos.UpdateDVector3(target.pos);
		}
		
	}
	
	/// <summary>
	/// Tag 1 with TwosComplement is a plain varint, so negative ids take the full ten bytes. The
	/// getter yields 0 when unset, so use humanIdSpecified to tell "absent" from a real 0.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long humanId
	{
		get { return this._humanId ?? default(long); }
		set { this._humanId = value; }
	}

	public long getHumanId()
	{
		return this._humanId ?? default(long);
	}

	public void setHumanId(long value)
	{
		this._humanId = value;
	}

	/// <summary>
	/// Presence switch that protobuf-net and merging code read. The setter changes state only when
	/// the requested presence differs from the current one.
	/// </summary>
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool humanIdSpecified
	{
		get { return this._humanId != null; }
		set
		{
			// Trace: _humanId null and value true gives true == true, so _humanId becomes humanId,
			// i.e. 0. _humanId 5 and value false gives false == false, so it is cleared to null.
			// Matching requests do nothing.
			if (value == (this._humanId == null))
			{
				this._humanId = value ? humanId : (long?)null;
			}
		}
	}
	/// <summary>
	/// protobuf-net calls this ShouldSerialize pattern to skip writing the field when it is unset,
	/// and calls Reset to clear it.
	/// </summary>
	private bool ShouldSerializehumanId()
	{
		return humanIdSpecified;
	}

	private void ResethumanId()
	{
		humanIdSpecified = false;
	}

	/// <summary>
	/// FixedSize writes the float as four bytes. An unset hp reads as 0f, so a member at 0 HP looks
	/// the same as an absent value unless hpSpecified is checked.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
	public float hp
	{
		get { return this._hp ?? default(float); }
		set { this._hp = value; }
	}

	public float getHp()
	{
		return this._hp ?? default(float);
	}

	public void setHp(float value)
	{
		this._hp = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool hpSpecified
	{
		get { return this._hp != null; }
		set
		{
			if (value == (this._hp == null))
			{
				this._hp = value ? hp : (float?)null;
			}
		}
	}
	private bool ShouldSerializehp()
	{
		return hpSpecified;
	}

	private void Resethp()
	{
		hpSpecified = false;
	}

	/// <summary>
	/// DefaultValue of null tells serializers that a missing pos is the default. The property
	/// returns the stored reference, so changes through it affect this message.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(default(DVector3))]
	public DVector3 pos
	{
		get { return this._pos; }
		set { this._pos = value; }
	}

	public DVector3 getPos()
	{
		return this._pos;
	}

	public void setPos(DVector3 value)
	{
		this._pos = value;
	}

	/// <summary>
	/// The fixed id for this message type; sender and receiver must agree on it, so changing it
	/// breaks routing for this message.
	/// </summary>
	public override int _msgid () {
		return  4756;
	}
}
								
								
/// <summary>
/// 队员数据
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCSyncMemberInfo")]
public class SCSyncMemberInfo : Utils.msg_base
{
	/// <summary>
	/// Starts as null; it stays null unless deserialization, setHumanInfo or a merge from a source
	/// with humanInfo fills it.
	/// </summary>
	private DHumanInfo _humanInfo = null;
	public SCSyncMemberInfo()
	{

	}
	
	/// <summary>
	/// Only a non-null target.humanInfo has any effect. It is merged into the existing DHumanInfo,
	/// which is allocated on first use, not replaced by reference.
	/// </summary>
	public void UpdateSCSyncMemberInfo(SCSyncMemberInfo target)
	{
		if (target.humanInfo != null)
		{
			if (this._humanInfo == null)
			{
				this._humanInfo = new DHumanInfo();
			}
				
			this._humanInfo.UpdateDHumanInfo(target.humanInfo);
		}
		
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"humanInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(default(DHumanInfo))]
	public DHumanInfo humanInfo
	{
		get { return this._humanInfo; }
		set { this._humanInfo = value; }
	}

	public DHumanInfo getHumanInfo()
	{
		return this._humanInfo;
	}

	public void setHumanInfo(DHumanInfo value)
	{
		this._humanInfo = value;
	}

	public override int _msgid () {
		return  4757;
	}
}
								
								
/// <summary>
/// 在场景中的位置信息
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DTeamMemberPosition")]
public class DTeamMemberPosition : Utils.msg_base
{
	/// <summary>
	/// humanId and pos are required on the wire, so they are plain fields that are always copied
	/// and written. stageSn and stageId are optional nullables.
	/// </summary>
	private long _humanId;
	private DVector2 _pos;
	private int? _stageSn;
	private long? _stageId;
	/// <summary>
	/// Does not override _msgid; it serves as the element type of SCTeamPositionSync.memberInfos.
	/// </summary>
	public DTeamMemberPosition()
	{

	}
	
	/// <summary>
	/// Required humanId is copied without condition, while pos and the optional stage fields follow
	/// the presence rules.
	/// </summary>
	public void UpdateDTeamMemberPosition(DTeamMemberPosition target)
	{
		this._humanId = target.humanId;
		// pos is required but may still be null in memory, for example on a freshly built
		// instance. A null source pos leaves the current one as is.
		if (target.pos != null)
		{
			if (this._pos == null)
			{
				this._pos = new DVector2();
			}
				
			this._pos.UpdateDVector2(target.pos);
		}
		
		if (target.stageSnSpecified)
		{
			this._stageSn = target.stageSn;
		}
		
		if (target.stageIdSpecified)
		{
			this._stageId = target.stageId;
		}
		
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long humanId
	{
		get { return this._humanId; }
		set { this._humanId = value; }
	}

	public long getHumanId()
	{
		return this._humanId;
	}

	public void setHumanId(long value)
	{
		this._humanId = value;
	}
	
	/// <summary>
	/// Required tag 2: protobuf-net expects it to be set when writing, and _pos has no initial
	/// value here, so assign it before sending.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public DVector2 pos
	{
		get { return this._pos; }
		set { this._pos = value; }
	}

	public DVector2 getPos()
	{
		return this._pos;
	}

	public void setPos(DVector2 value)
	{
		this._pos = value;
	}

	/// <summary>
	/// Tags 3 and 4 are optional; unset values read as 0, so check stageSnSpecified /
	/// stageIdSpecified before treating 0 as a real stage.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stageSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int stageSn
	{
		get { return this._stageSn ?? default(int); }
		set { this._stageSn = value; }
	}

	public int getStageSn()
	{
		return this._stageSn ?? default(int);
	}

	public void setStageSn(int value)
	{
		this._stageSn = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool stageSnSpecified
	{
		get { return this._stageSn != null; }
		set
		{
			if (value == (this._stageSn == null))
			{
				this._stageSn = value ? stageSn : (int?)null;
			}
		}
	}
	private bool ShouldSerializestageSn()
	{
		return stageSnSpecified;
	}

	private void ResetstageSn()
	{
		stageSnSpecified = false;
	}

	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long stageId
	{
		get { return this._stageId ?? default(long); }
		set { this._stageId = value; }
	}

	public long getStageId()
	{
		return this._stageId ?? default(long);
	}

	public void setStageId(long value)
	{
		this._stageId = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool stageIdSpecified
	{
		get { return this._stageId != null; }
		set
		{
			if (value == (this._stageId == null))
			{
				this._stageId = value ? stageId : (long?)null;
			}
		}
	}
	private bool ShouldSerializestageId()
	{
		return stageIdSpecified;
	}

	private void ResetstageId()
	{
		stageIdSpecified = false;
	}
}
								
								
/// <summary>
/// 开启/关闭实时同步
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTeamPositionSync")]
public class CSTeamPositionSync : Utils.msg_base
{
	private bool _openOrClose;
	public CSTeamPositionSync()
	{

	}
	
	public void UpdateCSTeamPositionSync(CSTeamPositionSync target)
	{
		this._openOrClose = target.openOrClose;
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"openOrClose", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool openOrClose
	{
		get { return this._openOrClose; }
		set { this._openOrClose = value; }
	}

	public bool getOpenOrClose()
	{
		return this._openOrClose;
	}

	public void setOpenOrClose(bool value)
	{
		this._openOrClose = value;
	}

	public override int _msgid () {
		return  4758;
	}
}
								
								
/// <summary>
/// 位置信息
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTeamPositionSync")]
public class SCTeamPositionSync : Utils.msg_base
{
	/// <summary>
	/// readonly list: the reference never changes, and deserialization and merges fill the same
	/// instance.
	/// </summary>
	private readonly global::System.Collections.Generic.List<DTeamMemberPosition> _memberInfos = new global::System.Collections.Generic.List<DTeamMemberPosition>();
	public SCTeamPositionSync()
	{

	}
	
	/// <summary>
	/// An empty incoming list is skipped, so an update with no members keeps the previous entries
	/// instead of clearing them. A non-empty one replaces the whole list.
	/// </summary>
	public void UpdateSCTeamPositionSync(SCTeamPositionSync target)
	{
		if (target.memberInfos.Count > 0)
		{
			this._memberInfos.Clear();
			for (int i = 0; i < target.memberInfos.Count; i++)
			{
				// Adds the source's DTeamMemberPosition objects themselves, so both messages share
				// these entries and editing one changes the other.
				this._memberInfos.Add(target.memberInfos[i]);
			}
		}
		
	}
	
	/// <summary>
	/// Getter only: protobuf-net fills repeated fields by adding to the existing list, which is why
	/// it is created up front.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, Name=@"memberInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<DTeamMemberPosition> memberInfos
	{
		get { return this._memberInfos; }
	}

	public override int _msgid () {
		return  4759;
	}
}
								
								
/// <summary>
/// Three optional integers, each merged only when present. Wire tags are 1, 3 and 4, with no tag 2,
/// and must match the peer's schema exactly.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTeamRecruitModify")]
public class CSTeamRecruitModify : Utils.msg_base
{
	private int? _target;
	private int? _difficulty;
	private int? _channel;
	public CSTeamRecruitModify()
	{

	}
	
	/// <summary>
	/// Same merge rule as the other optional-only messages: each Specified flag in target decides
	/// whether its value replaces this one.
	/// </summary>
	public void UpdateCSTeamRecruitModify(CSTeamRecruitModify target)
	{
		if (target.targetSpecified)
		{
			this._target = target.target;
		}
		
		if (target.difficultySpecified)
		{
			this._difficulty = target.difficulty;
		}
		
		if (target.channelSpecified)
		{
			this._channel = target.channel;
		}
		
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int target
	{
		get { return this._target ?? default(int); }
		set { this._target = value; }
	}

	public int getTarget()
	{
		return this._target ?? default(int);
	}

	public void setTarget(int value)
	{
		this._target = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool targetSpecified
	{
		get { return this._target != null; }
		set
		{
			if (value == (this._target == null))
			{
				this._target = value ? target : (int?)null;
			}
		}
	}
	private bool ShouldSerializetarget()
	{
		return targetSpecified;
	}

	private void Resettarget()
	{
		targetSpecified = false;
	}

	/// <summary>
	/// Tag 3, not 2: renumbering here to close the gap would change the encoding the other side
	/// expects.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int difficulty
	{
		get { return this._difficulty ?? default(int); }
		set { this._difficulty = value; }
	}

	public int getDifficulty()
	{
		return this._difficulty ?? default(int);
	}

	public void setDifficulty(int value)
	{
		this._difficulty = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool difficultySpecified
	{
		get { return this._difficulty != null; }
		set
		{
			if (value == (this._difficulty == null))
			{
				this._difficulty = value ? difficulty : (int?)null;
			}
		}
	}
	private bool ShouldSerializedifficulty()
	{
		return difficultySpecified;
	}

	private void Resetdifficulty()
	{
		difficultySpecified = false;
	}

	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int channel
	{
		get { return this._channel ?? default(int); }
		set { this._channel = value; }
	}

	public int getChannel()
	{
		return this._channel ?? default(int);
	}

	public void setChannel(int value)
	{
		this._channel = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool channelSpecified
	{
		get { return this._channel != null; }
		set
		{
			if (value == (this._channel == null))
			{
				this._channel = value ? channel : (int?)null;
			}
		}
	}
	private bool ShouldSerializechannel()
	{
		return channelSpecified;
	}

	private void Resetchannel()
	{
		channelSpecified = false;
	}

	public override int _msgid () {
		return  4760;
	}
}
								
								
/// <summary>
/// 重新发送召集令
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTeamRecruitResend")]
public class CSTeamRecruitResend : Utils.msg_base
{
	/// <summary>
	/// Carries no fields; the message id alone is the request, so the merge below has nothing to
	/// copy.
	/// </summary>
	public CSTeamRecruitResend()
	{

	}
	
	public void UpdateCSTeamRecruitResend(CSTeamRecruitResend target)
	{
	}

	public override int _msgid () {
		return  4761;
	}
}
								
								
/// <summary>
/// 玩家请求加入队伍
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSApplyTeam")]
public class CSApplyTeam : Utils.msg_base
{
	/// <summary>
	/// Optional long sent under tag 2. Unset reads as 0.
	/// </summary>
	private long? _targetId;
	public CSApplyTeam()
	{

	}
	
	public void UpdateCSApplyTeam(CSApplyTeam target)
	{
		if (target.targetIdSpecified)
		{
			this._targetId = target.targetId;
		}
		
	}
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long targetId
	{
		get { return this._targetId ?? default(long); }
		set { this._targetId = value; }
	}

	public long getTargetId()
	{
		return this._targetId ?? default(long);
	}

	public void setTargetId(long value)
	{
		this._targetId = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool targetIdSpecified
	{
		get { return this._targetId != null; }
		set
		{
			if (value == (this._targetId == null))
			{
				this._targetId = value ? targetId : (long?)null;
			}
		}
	}
	private bool ShouldSerializetargetId()
	{
		return targetIdSpecified;
	}

	private void ResettargetId()
	{
		targetIdSpecified = false;
	}

	public override int _msgid () {
		// Unlike CSTeamMatch, this targetId is a long.
		return  4762;
	}
}
								
								
/// <summary>
/// 队伍招募（匹配）
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTeamMatch")]
public class CSTeamMatch : Utils.msg_base
{
	/// <summary>
	/// apply and type are required plain fields. targetId, minLv and maxLv are optional nullables
	/// with Specified flags.
	/// </summary>
	private bool _apply;
	private int? _targetId;
	private int? _minLv;
	private int? _maxLv;
	private int _type;
	public CSTeamMatch()
	{

	}
	
	/// <summary>
	/// Required fields are copied every time, even when target holds defaults. Optional ones are
	/// copied only if present, so merging a bare instance resets apply to false and type to 0 but
	/// keeps the level range.
	/// </summary>
	public void UpdateCSTeamMatch(CSTeamMatch target)
	{
		this._apply = target.apply;
		if (target.targetIdSpecified)
		{
			this._targetId = target.targetId;
		}
		
		if (target.minLvSpecified)
		{
			this._minLv = target.minLv;
		}
		
		if (target.maxLvSpecified)
		{
			this._maxLv = target.maxLv;
		}
		
		this._type = target.type;
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"apply", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool apply
	{
		get { return this._apply; }
		set { this._apply = value; }
	}

	public bool getApply()
	{
		return this._apply;
	}

	public void setApply(bool value)
	{
		this._apply = value;
	}

	/// <summary>
	/// The int targetId is a separate field from CSApplyTeam's long targetId; the two share only a
	/// name.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int targetId
	{
		get { return this._targetId ?? default(int); }
		set { this._targetId = value; }
	}

	public int getTargetId()
	{
		return this._targetId ?? default(int);
	}

	public void setTargetId(int value)
	{
		this._targetId = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool targetIdSpecified
	{
		get { return this._targetId != null; }
		set
		{
			if (value == (this._targetId == null))
			{
				this._targetId = value ? targetId : (int?)null;
			}
		}
	}
	private bool ShouldSerializetargetId()
	{
		return targetIdSpecified;
	}

	private void ResettargetId()
	{
		targetIdSpecified = false;
	}

	/// <summary>
	/// No check that minLv is at most maxLv; any pair is stored and sent as given.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int minLv
	{
		get { return this._minLv ?? default(int); }
		set { this._minLv = value; }
	}

	public int getMinLv()
	{
		return this._minLv ?? default(int);
	}

	public void setMinLv(int value)
	{
		this._minLv = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool minLvSpecified
	{
		get { return this._minLv != null; }
		set
		{
			if (value == (this._minLv == null))
			{
				this._minLv = value ? minLv : (int?)null;
			}
		}
	}
	private bool ShouldSerializeminLv()
	{
		return minLvSpecified;
	}

	private void ResetminLv()
	{
		minLvSpecified = false;
	}

	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int maxLv
	{
		get { return this._maxLv ?? default(int); }
		set { this._maxLv = value; }
	}

	public int getMaxLv()
	{
		return this._maxLv ?? default(int);
	}

	public void setMaxLv(int value)
	{
		this._maxLv = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool maxLvSpecified
	{
		get { return this._maxLv != null; }
		set
		{
			if (value == (this._maxLv == null))
			{
				this._maxLv = value ? maxLv : (int?)null;
			}
		}
	}
	private bool ShouldSerializemaxLv()
	{
		return maxLvSpecified;
	}

	private void ResetmaxLv()
	{
		maxLvSpecified = false;
	}
	
	/// <summary>
	/// Required tag 5. Since _type is never null, it is always written, with 0 when never set.
	/// </summary>
	[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int type
	{
		get { return this._type; }
		set { this._type = value; }
	}

	public int getType()
	{
		return this._type;
	}

	public void setType(int value)
	{
		this._type = value;
	}

	public override int _msgid () {
		return  4763;
	}
}
								
								
/// <summary>
/// 队伍招募/匹配响应
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTeamMatchResult")]
public class SCTeamMatchResult : Utils.msg_base
{
	/// <summary>
	/// A single required int, always written. Its code values are decided by the sender and not
	/// interpreted here.
	/// </summary>
	private int _result;
	public SCTeamMatchResult()
	{

	}
	
	/// <summary>
	/// Plain overwrite: result has no presence flag to check.
	/// </summary>
	public void UpdateSCTeamMatchResult(SCTeamMatchResult target)
	{
		this._result = target.result;
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int result
	{
		get { return this._result; }
		set { this._result = value; }
	}

	public int getResult()
	{
		return this._result;
	}

	public void setResult(int value)
	{
		this._result = value;
	}

	public override int _msgid () {
		return  4764;
	}
}
								
								
/// <summary>
/// 招募列表
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTeamMatchInfoList")]
public class CSTeamMatchInfoList : Utils.msg_base
{
	/// <summary>
	/// A required target field only; merging overwrites it unconditionally.
	/// </summary>
	private int _target;
	public CSTeamMatchInfoList()
	{

	}
	
	public void UpdateCSTeamMatchInfoList(CSTeamMatchInfoList target)
	{
		this._target = target.target;
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int target
	{
		get { return this._target; }
		set { this._target = value; }
	}

	public int getTarget()
	{
		return this._target;
	}

	public void setTarget(int value)
	{
		this._target = value;
	}
	
	public override int _msgid () {
		return  4765;
	}
}

/// <summary>
/// Response carrying DTeamMatchInfo entries in lists; it has the same empty-list merge rule as
/// SCTeamPositionSync.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTeamMatchInfoListResult")]
public class SCTeamMatchInfoListResult : Utils.msg_base
{
	private readonly global::System.Collections.Generic.List<DTeamMatchInfo> _lists = new global::System.Collections.Generic.List<DTeamMatchInfo>();
	public SCTeamMatchInfoListResult()
	{

	}
	
	/// <summary>
	/// Skips empty sources, so a reply with zero entries leaves stale entries in place when merged
	/// into a cached instance. Otherwise it replaces the list with the source's own entries.
	/// </summary>
	public void UpdateSCTeamMatchInfoListResult(SCTeamMatchInfoListResult target)
	{
		if (target.lists.Count > 0)
		{
			this._lists.Clear();
			for (int i = 0; i < target.lists.Count; i++)
			{
				this._lists.Add(target.lists[i]);
			}
		}
		
	}
	
	[global::ProtoBuf.ProtoMember(1, Name=@"lists", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<DTeamMatchInfo> lists
	{
		// No setter; the readonly list is filled in place by deserialization.
		get { return this._lists; }
	}

	public override int _msgid () {
		return  4766;
	}
}
								
								
/// <summary>
/// 跟随
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTeamFollow")]
public class CSTeamFollow : Utils.msg_base
{
	/// <summary>
	/// The required bool apply is always written, so false is sent explicitly rather than omitted.
	/// </summary>
	private bool _apply;
	public CSTeamFollow()
	{

	}
	
	public void UpdateCSTeamFollow(CSTeamFollow target)
	{
		this._apply = target.apply;
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"apply", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool apply
	{
		get { return this._apply; }
		set { this._apply = value; }
	}

	public bool getApply()
	{
		return this._apply;
	}

	public void setApply(bool value)
	{
		this._apply = value;
	}

	public override int _msgid () {
		return  4767;
	}
}
								
								
/// <summary>
/// 召唤队员跟随
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSCallMemFollow")]
public class CSCallMemFollow : Utils.msg_base
{
	/// <summary>
	/// Same shape as CSTeamFollow but with its own id, so the two requests are told apart only by
	/// _msgid.
	/// </summary>
	private bool _apply;
	public CSCallMemFollow()
	{

	}
	
	public void UpdateCSCallMemFollow(CSCallMemFollow target)
	{
		this._apply = target.apply;
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"apply", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool apply
	{
		get { return this._apply; }
		set { this._apply = value; }
	}

	public bool getApply()
	{
		return this._apply;
	}

	public void setApply(bool value)
	{
		this._apply = value;
	}

	public override int _msgid () {
		return  4768;
	}
}
								
								
/// <summary>
/// 共享位置
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSSendPos2Team")]
public class CSSendPos2Team : Utils.msg_base
{
	/// <summary>
	/// Empty request; sending it is the whole signal.
	/// </summary>
	public CSSendPos2Team()
	{

	}
	
	public void UpdateCSSendPos2Team(CSSendPos2Team target)
	{
	}

	public override int _msgid () {
		return  4769;
	}
}
								
								
/// <summary>
/// 队内公告
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTeamAnnounce")]
public class CSTeamAnnounce : Utils.msg_base
{
	/// <summary>
	/// All three fields are required plain ints, unlike the optional ones in CSTeamMatch, so every
	/// announce sends targetId, minLv and maxLv.
	/// </summary>
	private int _targetId;
	private int _minLv;
	private int _maxLv;
	public CSTeamAnnounce()
	{

	}
	
	/// <summary>
	/// Copies all three unconditionally, because required fields have no absent state.
	/// </summary>
	public void UpdateCSTeamAnnounce(CSTeamAnnounce target)
	{
		this._targetId = target.targetId;
		this._minLv = target.minLv;
		this._maxLv = target.maxLv;
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int targetId
	{
		get { return this._targetId; }
		set { this._targetId = value; }
	}

	public int getTargetId()
	{
		return this._targetId;
	}

	public void setTargetId(int value)
	{
		this._targetId = value;
	}
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"minLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int minLv
	{
		get { return this._minLv; }
		set { this._minLv = value; }
	}

	public int getMinLv()
	{
		return this._minLv;
	}

	public void setMinLv(int value)
	{
		this._minLv = value;
	}
	
	[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"maxLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int maxLv
	{
		get { return this._maxLv; }
		set { this._maxLv = value; }
	}

	public int getMaxLv()
	{
		return this._maxLv;
	}

	public void setMaxLv(int value)
	{
		this._maxLv = value;
	}

	public override int _msgid () {
		return  4770;
	}
}
								
								
/// <summary>
/// 同步队员匹配信息
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCSyncTeamMatchInfo")]
public class SCSyncTeamMatchInfo : Utils.msg_base
{
	/// <summary>
	/// info starts null and is merged in place. matching is a nullable bool, so "not sent" differs
	/// from false.
	/// </summary>
	private DTeamMatchInfo _info = null;
	private bool? _matching;
	public SCSyncTeamMatchInfo()
	{

	}
	
	/// <summary>
	/// The two fields are merged independently, so a message that changes only matching keeps the
	/// cached info, and the other way round.
	/// </summary>
	public void UpdateSCSyncTeamMatchInfo(SCSyncTeamMatchInfo target)
	{
		if (target.info != null)
		{
			if (this._info == null)
			{
				this._info = new DTeamMatchInfo();
			}
				
			this._info.UpdateDTeamMatchInfo(target.info);
		}
		
		// Checking matchingSpecified, not matching, keeps an explicit false from being lost or
		// confused with absence.
		if (target.matchingSpecified)
		{
			this._matching = target.matching;
		}
		
	}
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(default(DTeamMatchInfo))]
	public DTeamMatchInfo info
	{
		get { return this._info; }
		set { this._info = value; }
	}

	public DTeamMatchInfo getInfo()
	{
		return this._info;
	}

	public void setInfo(DTeamMatchInfo value)
	{
		this._info = value;
	}

	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"matching", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool matching
	{
		// Unset reads as false; use matchingSpecified when absence must be told apart.
		get { return this._matching ?? default(bool); }
		set { this._matching = value; }
	}

	public bool getMatching()
	{
		return this._matching ?? default(bool);
	}

	public void setMatching(bool value)
	{
		this._matching = value;
	}

	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool matchingSpecified
	{
		get { return this._matching != null; }
		set
		{
			if (value == (this._matching == null))
			{
				this._matching = value ? matching : (bool?)null;
			}
		}
	}
	private bool ShouldSerializematching()
	{
		return matchingSpecified;
	}

	private void Resetmatching()
	{
		matchingSpecified = false;
	}

	public override int _msgid () {
		return  4771;
	}
}
}
