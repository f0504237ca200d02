/*
 * Defines three protobuf-net message types for turn-based fighting: a single round action
 * (DRoundSkill), a client-sent round action that also carries the round number (CSRoundSkillList),
 * and a server-sent round timer (SCFightRoundTime). Each field is stored as a nullable backing
 * value, so a message can tell "never set" apart from "set to zero". The XSpecified flags,
 * ShouldSerializeX and ResetX methods all read or clear that nullability. The UpdateX methods
 * merge one instance into another by copying only fields that are present. The two types that
 * override _msgid map themselves to an id in MsgDef; DRoundSkill has no such override.
 */
using System;
using System.ComponentModel;
using Utils;
using data;
using define;
using excel;
using msg;
using netlib.util;
using ProtoBuf;

namespace msg
{  
	/// <summary>
	/// Holds one action as four optional fields with tags 1 to 4. Unlike the two classes below, it
	/// does not override _msgid.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"DRoundSkill")]
	public  class DRoundSkill : Utils.msg_base
	{
		public DRoundSkill() {}


        /// <summary>
        /// Null means the field was never set or was cleared. The public getters turn null into 0,
        /// so only the Specified flags can show whether a 0 was really sent.
        /// </summary>
        private int? _opttype;
        private long? _atkId;
        private long? _target;
        private int? _skillsn;
        
        /// <summary>
        /// Copies only the fields that are present on target, so absent fields keep their current
        /// values here. For example, if this has atkId 7 and target carries only skillsn 3, the
        /// result is atkId 7 and skillsn 3. A merge can never clear a field, and a null target
        /// throws NullReferenceException.
        /// </summary>
        public void UpdateDRoundSkill(DRoundSkill target)
        {
			if(target.opttypeSpecified)
            {
                this._opttype = target.opttype;
            }
			if(target.atkIdSpecified)
            {
                this._atkId = target.atkId;
            }
			if(target.targetSpecified)
            {
                this._target = target.target;
            }
			if(target.skillsnSpecified)
            {
                this._skillsn = target.skillsn;
            }
        }
		/// <summary>
		/// TwosComplement is plain varint encoding. A negative value is written in 10 bytes on the
		/// wire.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"opttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int opttype
		{
			// Returns 0 when the field is absent. Reading this property is not a way to test
			// whether the field was set.
			get { return _opttype ?? default(int); }
			set { _opttype = value; }
		}
		public int getOpttype(){
			return _opttype ?? default(int);
		}
		public void setOpttype(int value){
			_opttype = value;
		}
		/// <summary>
		/// Hidden from XmlSerializer and from property browsers, so it acts only as the presence
		/// switch for the field.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool opttypeSpecified
		{
			get { return _opttype != null; }
			set 
			{
				// Changes state only when the flag would actually flip. Setting true on a null
				// field stores the getter's value, which is 0, so a 0 will be serialized. Setting
				// false on a set field nulls it. Setting true on a field that already holds 5
				// leaves 5 as it is.
				if (value == (_opttype == null))
					_opttype = value ? opttype : (int?)null;
			}
		}
		/// <summary>
		/// protobuf-net checks a method with this name before writing the member, so an unset field
		/// is left out of the message completely.
		/// </summary>
		private bool ShouldSerializeopttype()
		{
			return this.opttypeSpecified;
		}
		/// <summary>
		/// Found by name in the same way. It makes the field absent again by clearing the Specified
		/// flag rather than storing 0.
		/// </summary>
		private void Resetopttype()
		{
			this.opttypeSpecified = false;
		}
		[ProtoMember(2, IsRequired = false, Name=@"atkId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long atkId
		{
			get { return _atkId ?? default(long); }
			set { _atkId = value; }
		}
		public long getAtkId(){
			return _atkId ?? default(long);
		}
		public void setAtkId(long value){
			_atkId = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool atkIdSpecified
		{
			get { return _atkId != null; }
			set 
			{
				if (value == (_atkId == null))
					_atkId = value ? atkId : (long?)null;
			}
		}
		private bool ShouldSerializeatkId()
		{
			return this.atkIdSpecified;
		}
		private void ResetatkId()
		{
			this.atkIdSpecified = false;
		}
		[ProtoMember(3, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long target
		{
			// Returns 0 when absent, so a target id of 0 cannot be told apart from no target
			// without checking targetSpecified.
			get { return _target ?? default(long); }
			set { _target = value; }
		}
		public long getTarget(){
			return _target ?? default(long);
		}
		public void setTarget(long value){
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
					_target = value ? target : (long?)null;
			}
		}
		private bool ShouldSerializetarget()
		{
			return this.targetSpecified;
		}
		private void Resettarget()
		{
			this.targetSpecified = false;
		}
		[ProtoMember(4, IsRequired = false, Name=@"skillsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillsn
		{
			// As with the other fields, an absent skillsn reads as 0.
			get { return _skillsn ?? default(int); }
			set { _skillsn = value; }
		}
		public int getSkillsn(){
			return _skillsn ?? default(int);
		}
		public void setSkillsn(int value){
			_skillsn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skillsnSpecified
		{
			get { return _skillsn != null; }
			set 
			{
				if (value == (_skillsn == null))
					_skillsn = value ? skillsn : (int?)null;
			}
		}
		/// <summary>
		/// The same presence rule as for the other three fields applies to skillsn.
		/// </summary>
		private bool ShouldSerializeskillsn()
		{
			return this.skillsnSpecified;
		}
		private void Resetskillsn()
		{
			this.skillsnSpecified = false;
		}
    }
	/// <summary>
	/// 玩家操作一整个回合的
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CSRoundSkillList")]
	public  class CSRoundSkillList : Utils.msg_base
	{
		/// <summary>
		/// The field layout repeats DRoundSkill, but curRound takes tag 1, which moves the other
		/// fields to tags 2 to 5. The two types therefore cannot be parsed from each other's bytes.
		/// </summary>
		public CSRoundSkillList() {}


        private int? _curRound;
        private int? _opttype;
        private long? _atkId;
        private long? _target;
        private int? _skillsn;
        
        /// <summary>
        /// Merges field by field with the same rules as UpdateDRoundSkill, with curRound added. A
        /// field that is absent in target never overwrites the value here.
        /// </summary>
        public void UpdateCSRoundSkillList(CSRoundSkillList target)
        {
			if(target.curRoundSpecified)
            {
                this._curRound = target.curRound;
            }
			if(target.opttypeSpecified)
            {
                this._opttype = target.opttype;
            }
			if(target.atkIdSpecified)
            {
                this._atkId = target.atkId;
            }
			if(target.targetSpecified)
            {
                this._target = target.target;
            }
			if(target.skillsnSpecified)
            {
                this._skillsn = target.skillsn;
            }
        }
		/// <summary>
		/// The round number for the action. Like every field here, it is optional on the wire and
		/// reads as 0 when missing.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"curRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curRound
		{
			get { return _curRound ?? default(int); }
			set { _curRound = value; }
		}
		public int getCurRound(){
			return _curRound ?? default(int);
		}
		public void setCurRound(int value){
			_curRound = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool curRoundSpecified
		{
			get { return _curRound != null; }
			set 
			{
				if (value == (_curRound == null))
					_curRound = value ? curRound : (int?)null;
			}
		}
		private bool ShouldSerializecurRound()
		{
			return this.curRoundSpecified;
		}
		private void ResetcurRound()
		{
			this.curRoundSpecified = false;
		}
		[ProtoMember(2, IsRequired = false, Name=@"opttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int opttype
		{
			get { return _opttype ?? default(int); }
			set { _opttype = value; }
		}
		public int getOpttype(){
			return _opttype ?? default(int);
		}
		public void setOpttype(int value){
			_opttype = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool opttypeSpecified
		{
			get { return _opttype != null; }
			set 
			{
				// Setting opttypeSpecified to true before any value is assigned makes opttype a
				// present 0, and it will be sent.
				if (value == (_opttype == null))
					_opttype = value ? opttype : (int?)null;
			}
		}
		private bool ShouldSerializeopttype()
		{
			return this.opttypeSpecified;
		}
		private void Resetopttype()
		{
			this.opttypeSpecified = false;
		}
		[ProtoMember(3, IsRequired = false, Name=@"atkId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long atkId
		{
			get { return _atkId ?? default(long); }
			set { _atkId = value; }
		}
		public long getAtkId(){
			return _atkId ?? default(long);
		}
		public void setAtkId(long value){
			_atkId = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool atkIdSpecified
		{
			get { return _atkId != null; }
			set 
			{
				if (value == (_atkId == null))
					_atkId = value ? atkId : (long?)null;
			}
		}
		private bool ShouldSerializeatkId()
		{
			return this.atkIdSpecified;
		}
		private void ResetatkId()
		{
			this.atkIdSpecified = false;
		}
		[ProtoMember(4, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long target
		{
			get { return _target ?? default(long); }
			set { _target = value; }
		}
		public long getTarget(){
			return _target ?? default(long);
		}
		public void setTarget(long value){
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
					_target = value ? target : (long?)null;
			}
		}
		private bool ShouldSerializetarget()
		{
			return this.targetSpecified;
		}
		private void Resettarget()
		{
			this.targetSpecified = false;
		}
		[ProtoMember(5, IsRequired = false, Name=@"skillsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillsn
		{
			get { return _skillsn ?? default(int); }
			set { _skillsn = value; }
		}
		public int getSkillsn(){
			return _skillsn ?? default(int);
		}
		public void setSkillsn(int value){
			_skillsn = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skillsnSpecified
		{
			get { return _skillsn != null; }
			set 
			{
				if (value == (_skillsn == null))
					_skillsn = value ? skillsn : (int?)null;
			}
		}
		private bool ShouldSerializeskillsn()
		{
			return this.skillsnSpecified;
		}
		private void Resetskillsn()
		{
			this.skillsnSpecified = false;
		}
        /// <summary>
        /// Gives the id this message uses in MsgDef. It must agree with the receiving side for the
        /// message to be routed to the right handler.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.CSRoundSkillList;
        }
    }
	/// <summary>
	/// 回合时间
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"SCFightRoundTime")]
	public  class SCFightRoundTime : Utils.msg_base
	{
		public SCFightRoundTime() {}


        /// <summary>
        /// Both fields are optional. A message that carries only round still reads leftTime as 0.
        /// </summary>
        private int? _leftTime;
        private int? _round;
        
        /// <summary>
        /// A partial update, for example one holding only leftTime 10, refreshes the timer and
        /// keeps the stored round number.
        /// </summary>
        public void UpdateSCFightRoundTime(SCFightRoundTime target)
        {
			if(target.leftTimeSpecified)
            {
                this._leftTime = target.leftTime;
            }
			if(target.roundSpecified)
            {
                this._round = target.round;
            }
        }
		/// <summary>
		/// Tag 1 on the wire, with the same nullable presence handling as the action fields.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int leftTime
		{
			get { return _leftTime ?? default(int); }
			set { _leftTime = value; }
		}
		public int getLeftTime(){
			return _leftTime ?? default(int);
		}
		public void setLeftTime(int value){
			_leftTime = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool leftTimeSpecified
		{
			get { return _leftTime != null; }
			set 
			{
				// Setting the flag to true on an unset leftTime stores 0, so a zero countdown is
				// then sent explicitly.
				if (value == (_leftTime == null))
					_leftTime = value ? leftTime : (int?)null;
			}
		}
		private bool ShouldSerializeleftTime()
		{
			return this.leftTimeSpecified;
		}
		private void ResetleftTime()
		{
			this.leftTimeSpecified = false;
		}
		/// <summary>
		/// Tag 2. It reads as 0 when the message leaves it out.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int round
		{
			get { return _round ?? default(int); }
			set { _round = value; }
		}
		public int getRound(){
			return _round ?? default(int);
		}
		public void setRound(int value){
			_round = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roundSpecified
		{
			get { return _round != null; }
			set 
			{
				if (value == (_round == null))
					_round = value ? round : (int?)null;
			}
		}
		private bool ShouldSerializeround()
		{
			return this.roundSpecified;
		}
		private void Resetround()
		{
			this.roundSpecified = false;
		}
        /// <summary>
        /// Maps the timer message to its MsgDef id, which is separate from the id of the client
        /// action message above.
        /// </summary>
        public override int _msgid()
        {
            return MsgDef.SCFightRoundTime;
        }
    }
}
