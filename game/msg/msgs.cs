/*
 * Defines protobuf-net message contracts for a round-based fight exchange: skill results built
 * from segments, buffs, AI event data, handshakes, round and battle end notices, a leave request
 * and an auto toggle. Every scalar field is held in a nullable backing field or a string
 * reference, where null means the field is absent. The matching Specified property reports that
 * presence, and the private ShouldSerialize/Reset pair lets protobuf-net skip absent fields when
 * writing. The Update methods merge another instance into this one: present scalars are copied, a
 * repeated field is replaced only when the source list is non-empty, and nested messages are
 * merged recursively. The classes that are sent on their own override _msgid to return their
 * MsgDef constant.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection.Emit;
using ProtoBuf;

namespace msg
{
	/// <summary>
	/// Nested message with an optional nSn, an optional mainTargetId and a repeated targetList. It
	/// has no _msgid override, so it only travels inside DRoundSkillResult.segmentList.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"DRoundSkillSegment")]
	public class DRoundSkillSegment : Utils.msg_base
	{
		public DRoundSkillSegment() {}
		
		/// <summary>
		/// Merges target into this instance field by field. An absent field in target leaves this
		/// instance's value untouched, so a partial message can update only what it carries.
		/// </summary>
		public void UpdateDRoundSkillSegment(DRoundSkillSegment target)
		{
			if(target.nSnSpecified)
			{
				this._nSn = (int)target.nSn;
			}
			if(target.mainTargetIdSpecified)
			{
				this._mainTargetId = (long)target.mainTargetId;
			}
			// An empty source list is treated as "no change", so a merge can never empty
			// targetList; to clear it, call targetList.Clear() directly.
			if(target.targetList.Count > 0)
			{
				// Clears before copying so the result is exactly target's list, not an append. For
				// example, 3 existing entries merged with 2 incoming ones leave 2 entries.
				this._targetList.Clear();
				for(int i = 0; i < target.targetList.Count; i++)
				{ 
					_targetList.Add(target.targetList[i]); 
				}
			}
		}

		/// <summary>
		/// Null means "not set". This is what lets the Update merge and the serializer tell an
		/// unset value from an explicit 0.
		/// </summary>
		private int? _nSn;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSn { 
			// An absent value reads as 0, the same as an explicit 0; check nSnSpecified when the
			// difference matters.
			get { return _nSn ?? default(int); }  
			set { _nSn = value; } 
		}

		public int getNSn() {
			return _nSn ?? default(int);
		}
		
		public void setNSn(int value) {
			_nSn = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nSnSpecified { 
			get { return _nSn != null; } 
			// Only acts when the requested state differs from the current one. Setting true on an
			// absent field stores this.nSn, which reads as 0, so the field becomes present with 0.
			// Setting false on a present field drops the value to null. Setting the state it
			// already has changes nothing.
			set { if (value == (_nSn==null)) _nSn = value ? this.nSn : (int?)null; } 
		}
		/// <summary>
		/// protobuf-net finds ShouldSerialize{member} and Reset{member} by naming convention, so
		/// renaming either breaks the link and the field would always be written.
		/// </summary>
		private bool ShouldSerializenSn() { return nSnSpecified; } 
		private void ResetnSn() { nSnSpecified = false; } 
		

		private long? _mainTargetId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mainTargetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long mainTargetId { 
			get { return _mainTargetId ?? default(long); }  
			set { _mainTargetId = value; } 
		}

		public long getMainTargetId() {
			return _mainTargetId ?? default(long);
		}
		
		public void setMainTargetId(long value) {
			_mainTargetId = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool mainTargetIdSpecified { 
			get { return _mainTargetId != null; } 
			set { if (value == (_mainTargetId==null)) _mainTargetId = value ? this.mainTargetId : (long?)null; } 
		}
		private bool ShouldSerializemainTargetId() { return mainTargetIdSpecified; } 
		private void ResetmainTargetId() { mainTargetIdSpecified = false; } 
		
		/// <summary>
		/// Read-only with no setter, so callers and the serializer both work on this one list
		/// instance in place instead of swapping it out.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DRoundSkillSegmentCaster> _targetList = new global::System.Collections.Generic.List<DRoundSkillSegmentCaster>();
		[global::ProtoBuf.ProtoMember(3, Name=@"targetList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DRoundSkillSegmentCaster> targetList
		{
			get { return _targetList; }
		}

	}
	
	/// <summary>
	/// Nested message pairing an optional skillsn with an ordered list of segments. It is carried
	/// as the skill field of SCFightRoundBattleSkill.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"DRoundSkillResult")]
	public class DRoundSkillResult : Utils.msg_base
	{
		public DRoundSkillResult() {}
		
		/// <summary>
		/// Copies skillsn only when target has it, and replaces segmentList only when target's list
		/// is non-empty.
		/// </summary>
		public void UpdateDRoundSkillResult(DRoundSkillResult target)
		{
			if(target.skillsnSpecified)
			{
				this._skillsn = (int)target.skillsn;
			}
			if(target.segmentList.Count > 0)
			{
				this._segmentList.Clear();
				for(int i = 0; i < target.segmentList.Count; i++)
				{ 
					// DRoundSkillSegment is a class, so the same segment objects are now held by
					// both lists, and a later change to one of target's segments is visible here
					// too.
					_segmentList.Add(target.segmentList[i]); 
				}
			}
		}

		/// <summary>
		/// Nullable so that skillsnSpecified can report whether the value was set.
		/// </summary>
		private int? _skillsn;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillsn { 
			get { return _skillsn ?? default(int); }  
			set { _skillsn = value; } 
		}

		public int getSkillsn() {
			return _skillsn ?? default(int);
		}
		
		public void setSkillsn(int value) {
			_skillsn = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skillsnSpecified { 
			get { return _skillsn != null; } 
			// Same toggle rule as the other Specified setters. Marking an absent skillsn as
			// specified stores 0; unmarking a present one clears it.
			set { if (value == (_skillsn==null)) _skillsn = value ? this.skillsn : (int?)null; } 
		}
		private bool ShouldSerializeskillsn() { return skillsnSpecified; } 
		private void Resetskillsn() { skillsnSpecified = false; } 
		
		/// <summary>
		/// Owned by this instance and never replaced; the Update merge and deserialization fill it
		/// in place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DRoundSkillSegment> _segmentList = new global::System.Collections.Generic.List<DRoundSkillSegment>();
		[global::ProtoBuf.ProtoMember(2, Name=@"segmentList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DRoundSkillSegment> segmentList
		{
			get { return _segmentList; }
		}

	}
	
	/// <summary>
	/// Nested message with three optional fields. It appears as elements of
	/// SCFightRoundBattleSkill.buff and has no list or nested members.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"DRoundBuff")]
	public class DRoundBuff : Utils.msg_base
	{
		public DRoundBuff() {}
		
		/// <summary>
		/// Copies each field that target marks as present and keeps the current value for the rest.
		/// For example, a target with only round set changes round and leaves buffsn and buffvalue
		/// as they were.
		/// </summary>
		public void UpdateDRoundBuff(DRoundBuff target)
		{
			if(target.buffsnSpecified)
			{
				this._buffsn = (int)target.buffsn;
			}
			if(target.roundSpecified)
			{
				this._round = (int)target.round;
			}
			if(target.buffvalueSpecified)
			{
				this._buffvalue = (float)target.buffvalue;
			}
		}

		/// <summary>
		/// Null means "not set", as with the other optional scalars in these contracts.
		/// </summary>
		private int? _buffsn;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buffsn { 
			get { return _buffsn ?? default(int); }  
			set { _buffsn = value; } 
		}

		public int getBuffsn() {
			return _buffsn ?? default(int);
		}
		
		public void setBuffsn(int value) {
			_buffsn = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool buffsnSpecified { 
			get { return _buffsn != null; } 
			set { if (value == (_buffsn==null)) _buffsn = value ? this.buffsn : (int?)null; } 
		}
		private bool ShouldSerializebuffsn() { return buffsnSpecified; } 
		private void Resetbuffsn() { buffsnSpecified = false; } 
		

		/// <summary>
		/// Separate presence tracking for round, so it can be updated on its own.
		/// </summary>
		private int? _round;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int round { 
			get { return _round ?? default(int); }  
			set { _round = value; } 
		}

		public int getRound() {
			return _round ?? default(int);
		}
		
		public void setRound(int value) {
			_round = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roundSpecified { 
			get { return _round != null; } 
			set { if (value == (_round==null)) _round = value ? this.round : (int?)null; } 
		}
		private bool ShouldSerializeround() { return roundSpecified; } 
		private void Resetround() { roundSpecified = false; } 
		

		/// <summary>
		/// Nullable float: absent reads back as 0f through the getters.
		/// </summary>
		private float? _buffvalue;
		/// <summary>
		/// FixedSize writes the float as a fixed 32-bit value rather than a varint, which is the
		/// protobuf wire form for float fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buffvalue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float buffvalue { 
			get { return _buffvalue ?? default(float); }  
			set { _buffvalue = value; } 
		}

		public float getBuffvalue() {
			return _buffvalue ?? default(float);
		}
		
		public void setBuffvalue(float value) {
			_buffvalue = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool buffvalueSpecified { 
			get { return _buffvalue != null; } 
			// Marking an absent buffvalue as specified stores 0f; marking a present one as
			// unspecified drops it to null.
			set { if (value == (_buffvalue==null)) _buffvalue = value ? this.buffvalue : (float?)null; } 
		}
		private bool ShouldSerializebuffvalue() { return buffvalueSpecified; } 
		private void Resetbuffvalue() { buffvalueSpecified = false; } 
		
	}
	
	/// <summary>
	/// Nested message with an optional integer eventype and an optional string content. It is
	/// carried as aiEvent in SCFightRoundBattleSkill.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"DAIEventData")]
	public class DAIEventData : Utils.msg_base
	{
		public DAIEventData() {}
		
		/// <summary>
		/// Copies eventype and content only when each is present in target.
		/// </summary>
		public void UpdateDAIEventData(DAIEventData target)
		{
			if(target.eventypeSpecified)
			{
				this._eventype = (int)target.eventype;
			}
			if(target.contentSpecified)
			{
				// Strings are immutable, so sharing the reference with target is enough to copy
				// the value.
				this._content = target.content;
			}
		}

		private int? _eventype;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int eventype { 
			get { return _eventype ?? default(int); }  
			set { _eventype = value; } 
		}

		public int getEventype() {
			return _eventype ?? default(int);
		}
		
		public void setEventype(int value) {
			_eventype = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool eventypeSpecified { 
			get { return _eventype != null; } 
			set { if (value == (_eventype==null)) _eventype = value ? this.eventype : (int?)null; } 
		}
		private bool ShouldSerializeeventype() { return eventypeSpecified; } 
		private void Reseteventype() { eventypeSpecified = false; } 
		

		/// <summary>
		/// For a string the reference itself is the presence flag: null is absent, while an empty
		/// string still counts as present.
		/// </summary>
		private string _content;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string content { 
			// Returns string.Empty when absent, so callers never receive null but also cannot tell
			// absent from empty this way; use contentSpecified for that.
			get { return _content ?? string.Empty; }  
			set { _content = value; } 
		}

		public string getContent() {
			return _content ?? string.Empty;
		}
		
		public void setContent(string value) {
			_content = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool contentSpecified { 
			get { return _content != null; } 
			// Setting true on an absent content stores this.content, which is string.Empty, so the
			// field becomes present and empty. Setting false clears it to null.
			set { if (value == (_content==null)) _content = value ? this.content : (string)null; } 
		}
		private bool ShouldSerializecontent() { return contentSpecified; } 
		private void Resetcontent() { contentSpecified = false; } 
		
	}
	
	/// <summary>
	/// Top-level message carrying an optional opttype and atkId, an optional nested skill result, a
	/// repeated list of buffs and an optional AI event.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SCFightRoundBattleSkill")]
	public class SCFightRoundBattleSkill : Utils.msg_base
	{
		public SCFightRoundBattleSkill() {}
		/// <summary>
		/// Merges scalars by presence, nested messages by recursive merge, and the buff list by
		/// full replacement when target's list is non-empty.
		/// </summary>
		public void UpdateSCFightRoundBattleSkill(SCFightRoundBattleSkill target)
		{
			if(target.opttypeSpecified)
			{
				this._opttype = (int)target.opttype;
			}
			if(target.atkIdSpecified)
			{
				this._atkId = (long)target.atkId;
			}
			// A null skill in target means "no change", so an existing skill here is kept rather
			// than cleared.
			if(target.skill != null)
			{
				if(this.skill == null)
				{ 
					// Creates an empty result before merging so that target's fields are copied
					// into a fresh object instead of taking target's instance by reference.
					this._skill = new DRoundSkillResult();
				}
				// The nested merge follows DRoundSkillResult's own rules, so a skill merged with
				// an empty segment list keeps its previous segments.
				this._skill.UpdateDRoundSkillResult(target.skill);
			}
			if(target.buff.Count > 0)
			{
				// Replaces the buff list wholesale. An incoming list of 1 buff leaves exactly 1
				// entry, whatever was here before.
				this._buff.Clear();
				for(int i = 0; i < target.buff.Count; i++)
				{ 
					// DRoundBuff is a class, so the buff objects are shared with target, not
					// cloned.
					_buff.Add(target.buff[i]); 
				}
			}
			if(target.aiEvent != null)
			{
				if(this.aiEvent == null)
				{ 
					// Same pattern as skill: create an empty DAIEventData only when none exists,
					// then merge target's fields into it.
					this._aiEvent = new DAIEventData();
				}
				this._aiEvent.UpdateDAIEventData(target.aiEvent);
			}
		}

		/// <summary>
		/// Optional integer; null means absent.
		/// </summary>
		private int? _opttype;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int opttype { 
			get { return _opttype ?? default(int); }  
			set { _opttype = value; } 
		}

		public int getOpttype() {
			return _opttype ?? default(int);
		}
		
		public void setOpttype(int value) {
			_opttype = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool opttypeSpecified { 
			get { return _opttype != null; } 
			set { if (value == (_opttype==null)) _opttype = value ? this.opttype : (int?)null; } 
		}
		private bool ShouldSerializeopttype() { return opttypeSpecified; } 
		private void Resetopttype() { opttypeSpecified = false; } 
		

		/// <summary>
		/// Optional 64-bit integer written in two's complement form, so negative values take the
		/// full varint length.
		/// </summary>
		private long? _atkId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"atkId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long atkId { 
			get { return _atkId ?? default(long); }  
			set { _atkId = value; } 
		}

		public long getAtkId() {
			return _atkId ?? default(long);
		}
		
		public void setAtkId(long value) {
			_atkId = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool atkIdSpecified { 
			get { return _atkId != null; } 
			set { if (value == (_atkId==null)) _atkId = value ? this.atkId : (long?)null; } 
		}
		private bool ShouldSerializeatkId() { return atkIdSpecified; } 
		private void ResetatkId() { atkIdSpecified = false; } 
		

		/// <summary>
		/// Message-typed fields have no Specified property; a null reference is the absent state,
		/// and DefaultValue(null) marks null as the default to skip.
		/// </summary>
		private DRoundSkillResult _skill;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DRoundSkillResult skill
		{
			get { return _skill; }
			set { _skill = value; }
		}

		/// <summary>
		/// Returns the stored reference, which may be null when no skill was received or set.
		/// </summary>
		public DRoundSkillResult getSkill() {
			return _skill;
		}
		
		public void setSkill(DRoundSkillResult value) {
			_skill = value;
		}
		
		/// <summary>
		/// Buff entries in wire order. The list is never replaced, only cleared and refilled by the
		/// Update merge.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DRoundBuff> _buff = new global::System.Collections.Generic.List<DRoundBuff>();
		[global::ProtoBuf.ProtoMember(4, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DRoundBuff> buff
		{
			get { return _buff; }
		}

		/// <summary>
		/// Optional nested AI event; null when absent.
		/// </summary>
		private DAIEventData _aiEvent;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"aiEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DAIEventData aiEvent
		{
			get { return _aiEvent; }
			set { _aiEvent = value; }
		}

		public DAIEventData getAiEvent() {
			return _aiEvent;
		}
		
		public void setAiEvent(DAIEventData value) {
			_aiEvent = value;
		}
		  
		/// <summary>
		/// Returns the MsgDef constant that identifies this message type; the other top-level
		/// contracts here follow the same pattern.
		/// </summary>
		public override int _msgid()
		{
			return MsgDef.SCFightRoundBattleSkill;
		}
	}
	/// <summary>
	/// Message with no fields; the message type alone is the content, so the Update merge has
	/// nothing to copy.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFightHandShake")]
	public class CSFightHandShake : Utils.msg_base
	{
		public CSFightHandShake() {}
		
		public void UpdateCSFightHandShake(CSFightHandShake target)
		{
		}

		  
		public override int _msgid()
		{
			return MsgDef.CSFightHandShake;
		}
	}
	
	/// <summary>
	/// Field-less counterpart of CSFightHandShake, identified only by its MsgDef constant.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFightHandShake")]
	public class SCFightHandShake : Utils.msg_base
	{
		public SCFightHandShake() {}
		
		public void UpdateSCFightHandShake(SCFightHandShake target)
		{
		}

		  
		public override int _msgid()
		{
			return MsgDef.SCFightHandShake;
		}
	}
	/// <summary>
	/// Top-level message with an optional boolean result, an optional atkId and an optional
	/// skillsn.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SCRoundSkillList")]
	public class SCRoundSkillList : Utils.msg_base
	{
		public SCRoundSkillList() {}
		/// <summary>
		/// Copies each of the three fields only when target has it, so a reply carrying only result
		/// leaves atkId and skillsn unchanged.
		/// </summary>
		public void UpdateSCRoundSkillList(SCRoundSkillList target)
		{
			if(target.resultSpecified)
			{
				this._result = (bool)target.result;
			}
			if(target.atkIdSpecified)
			{
				this._atkId = (long)target.atkId;
			}
			if(target.skillsnSpecified)
			{
				this._skillsn = (int)target.skillsn;
			}
		}

		/// <summary>
		/// Nullable bool gives three states: absent, false and true. The public getter folds absent
		/// into false.
		/// </summary>
		private bool? _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool result { 
			get { return _result ?? default(bool); }  
			set { _result = value; } 
		}

		public bool getResult() {
			return _result ?? default(bool);
		}
		
		public void setResult(bool value) {
			_result = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool resultSpecified { 
			get { return _result != null; } 
			// Marking an absent result as specified stores false. Clearing the flag on a present
			// result removes it even if it was true.
			set { if (value == (_result==null)) _result = value ? this.result : (bool?)null; } 
		}
		private bool ShouldSerializeresult() { return resultSpecified; } 
		private void Resetresult() { resultSpecified = false; } 
		

		private long? _atkId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"atkId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long atkId { 
			get { return _atkId ?? default(long); }  
			set { _atkId = value; } 
		}

		public long getAtkId() {
			return _atkId ?? default(long);
		}
		
		public void setAtkId(long value) {
			_atkId = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool atkIdSpecified { 
			get { return _atkId != null; } 
			set { if (value == (_atkId==null)) _atkId = value ? this.atkId : (long?)null; } 
		}
		private bool ShouldSerializeatkId() { return atkIdSpecified; } 
		private void ResetatkId() { atkIdSpecified = false; } 
		

		/// <summary>
		/// Optional integer tracked separately from atkId, so either can be merged alone.
		/// </summary>
		private int? _skillsn;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillsn { 
			get { return _skillsn ?? default(int); }  
			set { _skillsn = value; } 
		}

		public int getSkillsn() {
			return _skillsn ?? default(int);
		}
		
		public void setSkillsn(int value) {
			_skillsn = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skillsnSpecified { 
			get { return _skillsn != null; } 
			set { if (value == (_skillsn==null)) _skillsn = value ? this.skillsn : (int?)null; } 
		}
		private bool ShouldSerializeskillsn() { return skillsnSpecified; } 
		private void Resetskillsn() { skillsnSpecified = false; } 
		  
		public override int _msgid()
		{
			return MsgDef.SCRoundSkillList;
		}
	}
	/// <summary>
	/// Top-level message with a single optional round number.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"CSFightHumanPlayEnd")]
	public class CSFightHumanPlayEnd : Utils.msg_base
	{
		public CSFightHumanPlayEnd() {}
		/// <summary>
		/// Copies round only when target carries it; otherwise this instance is unchanged.
		/// </summary>
		public void UpdateCSFightHumanPlayEnd(CSFightHumanPlayEnd target)
		{
			if(target.roundSpecified)
			{
				this._round = (int)target.round;
			}
		}

		private int? _round;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int round { 
			get { return _round ?? default(int); }  
			set { _round = value; } 
		}

		public int getRound() {
			return _round ?? default(int);
		}
		
		public void setRound(int value) {
			_round = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roundSpecified { 
			get { return _round != null; } 
			// Marking an absent round as specified stores 0; unmarking clears it to null.
			set { if (value == (_round==null)) _round = value ? this.round : (int?)null; } 
		}
		private bool ShouldSerializeround() { return roundSpecified; } 
		private void Resetround() { roundSpecified = false; } 
		  
		public override int _msgid()
		{
			return MsgDef.CSFightHumanPlayEnd;
		}
	}
	/// <summary>
	/// Top-level message with a single optional round number; its layout matches
	/// CSFightHumanPlayEnd, but it has its own MsgDef id.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SCFightRoundEnd")]
	public class SCFightRoundEnd : Utils.msg_base
	{
		public SCFightRoundEnd() {}
		/// <summary>
		/// Same presence-based copy of round as the other single-field messages.
		/// </summary>
		public void UpdateSCFightRoundEnd(SCFightRoundEnd target)
		{
			if(target.roundSpecified)
			{
				this._round = (int)target.round;
			}
		}

		private int? _round;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int round { 
			get { return _round ?? default(int); }  
			set { _round = value; } 
		}

		public int getRound() {
			return _round ?? default(int);
		}
		
		public void setRound(int value) {
			_round = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roundSpecified { 
			get { return _round != null; } 
			set { if (value == (_round==null)) _round = value ? this.round : (int?)null; } 
		}
		private bool ShouldSerializeround() { return roundSpecified; } 
		private void Resetround() { roundSpecified = false; } 
		  
		public override int _msgid()
		{
			return MsgDef.SCFightRoundEnd;
		}
	}
	/// <summary>
	/// Top-level message with an optional boolean bWin and an optional integer optType.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"SCFightBattleEnd")]
	public class SCFightBattleEnd : Utils.msg_base
	{
		public SCFightBattleEnd() {}
		/// <summary>
		/// Copies bWin and optType independently, each only when present in target.
		/// </summary>
		public void UpdateSCFightBattleEnd(SCFightBattleEnd target)
		{
			if(target.bWinSpecified)
			{
				this._bWin = (bool)target.bWin;
			}
			if(target.optTypeSpecified)
			{
				this._optType = (int)target.optType;
			}
		}

		private bool? _bWin;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bWin { 
			// An absent bWin reads as false, so read bWinSpecified to tell a missing value from an
			// explicit false.
			get { return _bWin ?? default(bool); }  
			set { _bWin = value; } 
		}

		public bool getBWin() {
			return _bWin ?? default(bool);
		}
		
		public void setBWin(bool value) {
			_bWin = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bWinSpecified { 
			get { return _bWin != null; } 
			// Marking an absent bWin as specified stores false; unmarking clears it.
			set { if (value == (_bWin==null)) _bWin = value ? this.bWin : (bool?)null; } 
		}
		private bool ShouldSerializebWin() { return bWinSpecified; } 
		private void ResetbWin() { bWinSpecified = false; } 
		

		private int? _optType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"optType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int optType { 
			get { return _optType ?? default(int); }  
			set { _optType = value; } 
		}

		public int getOptType() {
			return _optType ?? default(int);
		}
		
		public void setOptType(int value) {
			_optType = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool optTypeSpecified { 
			get { return _optType != null; } 
			// Marking an absent optType as specified stores 0; unmarking a present one drops it to
			// null.
			set { if (value == (_optType==null)) _optType = value ? this.optType : (int?)null; } 
		}
		private bool ShouldSerializeoptType() { return optTypeSpecified; } 
		private void ResetoptType() { optTypeSpecified = false; } 
		  
		public override int _msgid()
		{
			return MsgDef.SCFightBattleEnd;
		}
	}
	
	/// <summary>
	/// Field-less message identified only by its MsgDef constant, so the Update merge is empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFightBattleLeave")]
	public class CSFightBattleLeave : Utils.msg_base
	{
		public CSFightBattleLeave() {}
		
		public void UpdateCSFightBattleLeave(CSFightBattleLeave target)
		{
		}

		  
		public override int _msgid()
		{
			return MsgDef.CSFightBattleLeave;
		}
	}
	
	/// <summary>
	/// Top-level message with a single optional boolean, auto.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"CSUnionFightAuto")]
	public class CSUnionFightAuto : Utils.msg_base
	{
		public CSUnionFightAuto() {}
		/// <summary>
		/// Copies auto only when target has it, so an explicit false still overwrites a previous
		/// true.
		/// </summary>
		public void UpdateCSUnionFightAuto(CSUnionFightAuto target)
		{
			if(target.autoSpecified)
			{
				this._auto = (bool)target.auto;
			}
		}

		private bool? _auto;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"auto", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool auto { 
			// An absent auto reads as false, the same as an explicit false.
			get { return _auto ?? default(bool); }  
			set { _auto = value; } 
		}

		public bool getAuto() {
			return _auto ?? default(bool);
		}
		
		public void setAuto(bool value) {
			_auto = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool autoSpecified { 
			get { return _auto != null; } 
			// Marking an absent auto as specified stores false; unmarking clears it to null.
			set { if (value == (_auto==null)) _auto = value ? this.auto : (bool?)null; } 
		}
		private bool ShouldSerializeauto() { return autoSpecified; } 
		private void Resetauto() { autoSpecified = false; } 
		  
		public override int _msgid()
		{
			return MsgDef.CSUnionFightAuto;
		}
	}
}
