/*
 * Defines protobuf-net message contracts for team actions. Each class derives from Utils.msg_base,
 * returns its own MsgDef identifier from _msgid, and carries at most three fields. Optional
 * scalars sit in nullable or reference backing fields, where null means the field is absent from
 * the wire, and a Specified property plus a ShouldSerialize method tell the serializer whether to
 * write each one. Each Update method merges another instance of the same type into this one.
 * Scalars are copied only when the source has them, nested DTeamInfo or DTeamRecruit values are
 * merged into an object this message owns, and lists are replaced only when the source list is
 * non-empty.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
                    
namespace msg{

    /// <summary>
    /// Carries an optional team snapshot and an optional name. Only humanName tracks presence
    /// through a Specified flag; teamInfo counts as present simply when it is not null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCInviteHuman")]
    public class SCInviteHuman : Utils.msg_base
    {
        /// <summary>
        /// Merges target into this instance without touching fields target lacks. teamInfo is
        /// merged field by field rather than replaced by reference, and humanName is copied only
        /// when target's backing value is non-null. A null target throws at the first check.
        /// </summary>
        public void UpdateSCInviteHuman(SCInviteHuman target)
        {
            if (target.teamInfo != null)
            {
                // An empty DTeamInfo is created first so the merge goes into an object held by
                // this message, instead of storing target's reference.
                if (_teamInfo == null)
                    _teamInfo = new DTeamInfo();
                _teamInfo.UpdateDTeamInfo(target.teamInfo);
            }
            if (target.humanNameSpecified == true)
            {
                _humanName = target.humanName;
            }
        }
        /// <summary>
        /// Null means the team is absent. protobuf-net writes nothing for a null member, and
        /// DefaultValue(null) records null as the default.
        /// </summary>
        private DTeamInfo _teamInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"teamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DTeamInfo teamInfo
        {
            // The ?? null leaves the value unchanged, so callers must still null-check the result.
            get { return _teamInfo ?? null; }
            set { _teamInfo = value; }
        }
        public DTeamInfo getTeamInfo() {
            return  teamInfo;
        }
        /// <summary>
        /// Behaves like the property setter; passing null marks the field absent.
        /// </summary>
        public void setTeamInfo(DTeamInfo value) {
            _teamInfo = value;
        }

        /// <summary>
        /// Null means absent, but the getter hides this by returning an empty string. Use
        /// humanNameSpecified to tell an absent name from an empty one.
        /// </summary>
        private string _humanName;
        /// <summary>
        /// Tag 2 identifies this field on the wire; renumbering it breaks compatibility with peers
        /// that use the current number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"humanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string humanName
        {
            get { return _humanName ?? string.Empty; }
            set { _humanName = value; }
        }
        public string getHumanName() {
            return  humanName;
        }
        public void setHumanName(string value) {
            _humanName = value;
        }

        /// <summary>
        /// Presence flag, hidden from XML serialization and from property grids. Setting it true on
        /// an absent name stores string.Empty, the getter's fallback, so the field becomes present
        /// but empty. Setting it false discards the name, and setting it to its current state
        /// changes nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool humanNameSpecified
        {
        get { return _humanName != null; }
        // The condition holds only when the requested state differs from the current one. With
        // _humanName null and value true, (true == true) holds, and this.humanName yields
        // string.Empty to store.
        set { if (value == (_humanName == null)) _humanName = value ? this.humanName : (string)null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize&lt;member&gt; to decide whether to write a field, so
        /// an absent name is left off the wire. Reset&lt;member&gt; is the matching ComponentModel
        /// convention and here clears the value.
        /// </summary>
        private bool ShouldSerializehumanName() { return humanNameSpecified; }
        private void ResethumanName() { humanNameSpecified = false; }
        /// <summary>
        /// Overrides the base class to return this type's MsgDef identifier. Every class in this
        /// file returns the constant that bears its own class name.
        /// </summary>
        public override int _msgid(){
            return MsgDef.SCInviteHuman;
        }
    }
  
    /// <summary>
    /// Has no fields, so the message is fully described by its identifier, and its Update method
    /// has nothing to merge.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSTeamLeave")]
    public class CSTeamLeave : Utils.msg_base
    {
        public void UpdateCSTeamLeave(CSTeamLeave target)
        {
        }
        public override int _msgid(){
            return MsgDef.CSTeamLeave;
        }
    }
  
    /// <summary>
    /// Field-less message; only its MsgDef identifier sets it apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetMyTeam")]
    public class CSGetMyTeam : Utils.msg_base
    {
        public void UpdateCSGetMyTeam(CSGetMyTeam target)
        {
        }
        public override int _msgid(){
            return MsgDef.CSGetMyTeam;
        }
    }
  
    /// <summary>
    /// Pairs an optional team snapshot with an optional autoJoin flag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCGetMyTeam")]
    public class SCGetMyTeam : Utils.msg_base
    {
        /// <summary>
        /// Follows the same merge rules as SCInviteHuman. teaminfo merges into an owned object, and
        /// autoJoin is copied whenever target has it set, including an explicit false.
        /// </summary>
        public void UpdateSCGetMyTeam(SCGetMyTeam target)
        {
            if (target.teaminfo != null)
            {
                if (_teaminfo == null)
                    _teaminfo = new DTeamInfo();
                _teaminfo.UpdateDTeamInfo(target.teaminfo);
            }
            if (target.autoJoinSpecified == true)
            {
                _autoJoin = target.autoJoin;
            }
        }
        private DTeamInfo _teaminfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"teaminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DTeamInfo teaminfo
        {
            get { return _teaminfo ?? null; }
            set { _teaminfo = value; }
        }
        public DTeamInfo getTeaminfo() {
            return  teaminfo;
        }
        public void setTeaminfo(DTeamInfo value) {
            _teaminfo = value;
        }

        /// <summary>
        /// Nullable so that an explicit false can be told apart from an absent value, although the
        /// public getter folds both to false.
        /// </summary>
        private bool? _autoJoin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"autoJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool autoJoin
        {
            // Returns false when the flag is absent, so autoJoin alone cannot show whether it was
            // sent; check autoJoinSpecified for that.
            get { return _autoJoin.HasValue ? _autoJoin.Value : default(bool); }
            set { _autoJoin = value; }
        }
        public bool getAutoJoin() {
            return autoJoin;
        }
        public void setAutoJoin(bool value) {
            _autoJoin = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoJoinSpecified
        {
        get { return _autoJoin != null; }
        // With _autoJoin null, setting autoJoinSpecified true stores false (default(bool)), so the
        // field is then sent as false. With _autoJoin true, setting it false drops the value back
        // to null.
        set { if (value == (_autoJoin == null)) _autoJoin = value ? this.autoJoin : (bool?)null; }
        }
        private bool ShouldSerializeautoJoin() { return autoJoinSpecified; }
        private void ResetautoJoin() { autoJoinSpecified = false; }
        public override int _msgid(){
            return MsgDef.SCGetMyTeam;
        }
    }
  
    /// <summary>
    /// Names one player by a 64-bit id. The field uses tag 2; this class declares no tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSSetTeamCaptain")]
    public class CSSetTeamCaptain : Utils.msg_base
    {
        /// <summary>
        /// Copies humanId only when target has one, so an absent id in target leaves the current
        /// id, even 0, untouched.
        /// </summary>
        public void UpdateCSSetTeamCaptain(CSSetTeamCaptain target)
        {
            if (target.humanIdSpecified == true)
            {
                _humanId = target.humanId;
            }
        }
        private long? _humanId;
        /// <summary>
        /// TwosComplement writes a plain varint. Non-negative ids take 1 to 9 bytes, and any
        /// negative id takes 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long humanId
        {
            // An absent id reads as 0, which looks the same here as an explicit id of 0.
            get { return _humanId.HasValue ? _humanId.Value : default(long); }
            set { _humanId = value; }
        }
        public long getHumanId() {
            return humanId;
        }
        public void setHumanId(long value) {
            _humanId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool humanIdSpecified
        {
        get { return _humanId != null; }
        set { if (value == (_humanId == null)) _humanId = value ? this.humanId : (long?)null; }
        }
        private bool ShouldSerializehumanId() { return humanIdSpecified; }
        private void ResethumanId() { humanIdSpecified = false; }
        public override int _msgid(){
            return MsgDef.CSSetTeamCaptain;
        }
    }
  
    /// <summary>
    /// Reports a single optional isSuccess flag. SCTeamLeave and SCCleanApply below have the same
    /// shape.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCSetTeamCaptain")]
    public class SCSetTeamCaptain : Utils.msg_base
    {
        public void UpdateSCSetTeamCaptain(SCSetTeamCaptain target)
        {
            if (target.isSuccessSpecified == true)
            {
                _isSuccess = target.isSuccess;
            }
        }
        private bool? _isSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            // An absent result reads as false. A receiver that must tell "not sent" from "failed"
            // has to check isSuccessSpecified.
            get { return _isSuccess.HasValue ? _isSuccess.Value : default(bool); }
            set { _isSuccess = value; }
        }
        public bool getIsSuccess() {
            return isSuccess;
        }
        public void setIsSuccess(bool value) {
            _isSuccess = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isSuccessSpecified
        {
        get { return _isSuccess != null; }
        set { if (value == (_isSuccess == null)) _isSuccess = value ? this.isSuccess : (bool?)null; }
        }
        private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
        private void ResetisSuccess() { isSuccessSpecified = false; }
        public override int _msgid(){
            return MsgDef.SCSetTeamCaptain;
        }
    }
  
    /// <summary>
    /// Holds three optional int fields under tags 1, 3 and 4, each tracked and merged on its own.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSSendRecruit")]
    public class CSSendRecruit : Utils.msg_base
    {
        /// <summary>
        /// Each field is merged independently: a target carrying only difficulty changes difficulty
        /// and leaves the other two as they were.
        /// </summary>
        public void UpdateCSSendRecruit(CSSendRecruit target)
        {
            if (target.targetSpecified == true)
            {
                // Here target is the method parameter, so target.target reads the other message's
                // field, while _target is this instance's own field.
                _target = target.target;
            }
            if (target.difficultySpecified == true)
            {
                _difficulty = target.difficulty;
            }
            if (target.channelSpecified == true)
            {
                _channel = target.channel;
            }
        }
        private int? _target;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target
        {
            get { return _target.HasValue ? _target.Value : default(int); }
            set { _target = value; }
        }
        public int getTarget() {
            return target;
        }
        public void setTarget(int value) {
            _target = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool targetSpecified
        {
        get { return _target != null; }
        // Setting targetSpecified true on an absent value stores 0, so the field is then written
        // as an explicit zero.
        set { if (value == (_target == null)) _target = value ? this.target : (int?)null; }
        }
        private bool ShouldSerializetarget() { return targetSpecified; }
        private void Resettarget() { targetSpecified = false; }
        private int? _difficulty;
        /// <summary>
        /// Tag 3 follows tag 1 with no tag 2 in this class. The tags, not the declaration order,
        /// identify fields on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficulty
        {
            get { return _difficulty.HasValue ? _difficulty.Value : default(int); }
            set { _difficulty = value; }
        }
        public int getDifficulty() {
            return difficulty;
        }
        public void setDifficulty(int value) {
            _difficulty = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool difficultySpecified
        {
        get { return _difficulty != null; }
        set { if (value == (_difficulty == null)) _difficulty = value ? this.difficulty : (int?)null; }
        }
        private bool ShouldSerializedifficulty() { return difficultySpecified; }
        private void Resetdifficulty() { difficultySpecified = false; }
        private int? _channel;
        /// <summary>
        /// Under TwosComplement a negative channel costs 10 bytes on the wire. The getter returns 0
        /// when the channel is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int channel
        {
            get { return _channel.HasValue ? _channel.Value : default(int); }
            set { _channel = value; }
        }
        public int getChannel() {
            return channel;
        }
        public void setChannel(int value) {
            _channel = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool channelSpecified
        {
        get { return _channel != null; }
        set { if (value == (_channel == null)) _channel = value ? this.channel : (int?)null; }
        }
        private bool ShouldSerializechannel() { return channelSpecified; }
        private void Resetchannel() { channelSpecified = false; }
        public override int _msgid(){
            return MsgDef.CSSendRecruit;
        }
    }
  
    /// <summary>
    /// Combines an optional success flag with an optional DTeamRecruit record.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCSendRecruit")]
    public class SCSendRecruit : Utils.msg_base
    {
        /// <summary>
        /// isSuccess is copied when present. recruit is merged through UpdateDTeamRecruit into an
        /// object this message owns, created empty if missing. A null recruit in target leaves the
        /// current one in place, so this merge cannot clear it.
        /// </summary>
        public void UpdateSCSendRecruit(SCSendRecruit target)
        {
            if (target.isSuccessSpecified == true)
            {
                _isSuccess = target.isSuccess;
            }
            if (target.recruit != null)
            {
                if (_recruit == null)
                    _recruit = new DTeamRecruit();
                _recruit.UpdateDTeamRecruit(target.recruit);
            }
        }
        private bool? _isSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess.HasValue ? _isSuccess.Value : default(bool); }
            set { _isSuccess = value; }
        }
        public bool getIsSuccess() {
            return isSuccess;
        }
        public void setIsSuccess(bool value) {
            _isSuccess = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isSuccessSpecified
        {
        get { return _isSuccess != null; }
        set { if (value == (_isSuccess == null)) _isSuccess = value ? this.isSuccess : (bool?)null; }
        }
        private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
        private void ResetisSuccess() { isSuccessSpecified = false; }
        /// <summary>
        /// Presence is tracked by null alone; this field has no Specified flag or ShouldSerialize
        /// method.
        /// </summary>
        private DTeamRecruit _recruit;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"recruit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DTeamRecruit recruit
        {
            get { return _recruit ?? null; }
            set { _recruit = value; }
        }
        public DTeamRecruit getRecruit() {
            return  recruit;
        }
        public void setRecruit(DTeamRecruit value) {
            _recruit = value;
        }

        public override int _msgid(){
            return MsgDef.SCSendRecruit;
        }
    }
  
    /// <summary>
    /// Field-less message; only its MsgDef identifier sets it apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetTeamMain")]
    public class CSGetTeamMain : Utils.msg_base
    {
        public void UpdateCSGetTeamMain(CSGetTeamMain target)
        {
        }
        public override int _msgid(){
            return MsgDef.CSGetTeamMain;
        }
    }
  
    /// <summary>
    /// Carries a repeated list of team snapshots under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCGetTeamMain")]
    public class SCGetTeamMain : Utils.msg_base
    {
        /// <summary>
        /// Replaces the whole list only when target holds at least one entry. An empty target list
        /// keeps the current entries, so this merge can never empty the list. Entries are added as
        /// target holds them, not merged through UpdateDTeamInfo, so both messages then refer to
        /// the same DTeamInfo objects.
        /// </summary>
        public void UpdateSCGetTeamMain(SCGetTeamMain target)
        {
            if (target.teamMain.Count > 0)
            {
                // Clearing first avoids duplicates: without it, merging a two-entry list twice
                // would leave four entries.
                _teamMain.Clear();
			    for(int i=0;i<target.teamMain.Count;i++)
                {
				    _teamMain.Add(target.teamMain[i]);
			    }
            }
        }
        /// <summary>
        /// The field is readonly and has no property setter, so one list instance serves the
        /// message for its whole life. protobuf-net fills it by adding to the list the getter
        /// returns, and anyone holding the reference sees later changes.
        /// </summary>
        private readonly List<DTeamInfo> _teamMain = new List<DTeamInfo>();
        /// <summary>
        /// Carries no IsRequired or DefaultValue setting; an empty list simply writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"teamMain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DTeamInfo> teamMain
        {
            get { return _teamMain; }
        }
        public override int _msgid(){
            return MsgDef.SCGetTeamMain;
        }
    }
  
    /// <summary>
    /// Has the same shape as CSSetTeamCaptain: one optional 64-bit id under tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSRemoveMember")]
    public class CSRemoveMember : Utils.msg_base
    {
        /// <summary>
        /// Copies humanId only when target carries one, so an absent id never resets the current
        /// value.
        /// </summary>
        public void UpdateCSRemoveMember(CSRemoveMember target)
        {
            if (target.humanIdSpecified == true)
            {
                _humanId = target.humanId;
            }
        }
        private long? _humanId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long humanId
        {
            get { return _humanId.HasValue ? _humanId.Value : default(long); }
            set { _humanId = value; }
        }
        public long getHumanId() {
            return humanId;
        }
        public void setHumanId(long value) {
            _humanId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool humanIdSpecified
        {
        get { return _humanId != null; }
        set { if (value == (_humanId == null)) _humanId = value ? this.humanId : (long?)null; }
        }
        private bool ShouldSerializehumanId() { return humanIdSpecified; }
        private void ResethumanId() { humanIdSpecified = false; }
        public override int _msgid(){
            return MsgDef.CSRemoveMember;
        }
    }
  
    /// <summary>
    /// Pairs an optional success flag with an optional team snapshot.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCRemoveMember")]
    public class SCRemoveMember : Utils.msg_base
    {
        /// <summary>
        /// Copies isSuccess only when it is present, and merges teamInfo into an owned object only
        /// when target's is non-null. A target with neither field set leaves this message
        /// unchanged.
        /// </summary>
        public void UpdateSCRemoveMember(SCRemoveMember target)
        {
            if (target.isSuccessSpecified == true)
            {
                _isSuccess = target.isSuccess;
            }
            if (target.teamInfo != null)
            {
                if (_teamInfo == null)
                    _teamInfo = new DTeamInfo();
                _teamInfo.UpdateDTeamInfo(target.teamInfo);
            }
        }
        private bool? _isSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess.HasValue ? _isSuccess.Value : default(bool); }
            set { _isSuccess = value; }
        }
        public bool getIsSuccess() {
            return isSuccess;
        }
        public void setIsSuccess(bool value) {
            _isSuccess = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isSuccessSpecified
        {
        get { return _isSuccess != null; }
        set { if (value == (_isSuccess == null)) _isSuccess = value ? this.isSuccess : (bool?)null; }
        }
        private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
        private void ResetisSuccess() { isSuccessSpecified = false; }
        private DTeamInfo _teamInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"teamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DTeamInfo teamInfo
        {
            get { return _teamInfo ?? null; }
            set { _teamInfo = value; }
        }
        public DTeamInfo getTeamInfo() {
            return  teamInfo;
        }
        public void setTeamInfo(DTeamInfo value) {
            _teamInfo = value;
        }

        public override int _msgid(){
            return MsgDef.SCRemoveMember;
        }
    }
  
    /// <summary>
    /// Field-less message; only its MsgDef identifier sets it apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetNearbyUsers")]
    public class CSGetNearbyUsers : Utils.msg_base
    {
        public void UpdateCSGetNearbyUsers(CSGetNearbyUsers target)
        {
        }
        public override int _msgid(){
            return MsgDef.CSGetNearbyUsers;
        }
    }
  
    /// <summary>
    /// Carries a repeated list of DTeamMember entries under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCGetNearbyUsers")]
    public class SCGetNearbyUsers : Utils.msg_base
    {
        /// <summary>
        /// Uses the same replace-if-non-empty rule as SCGetTeamMain. A target with three members
        /// swaps in those three, while a target with none keeps whatever list is already held.
        /// </summary>
        public void UpdateSCGetNearbyUsers(SCGetNearbyUsers target)
        {
            if (target.nearbyUsers.Count > 0)
            {
                _nearbyUsers.Clear();
			    for(int i=0;i<target.nearbyUsers.Count;i++)
                {
				    _nearbyUsers.Add(target.nearbyUsers[i]);
			    }
            }
        }
        /// <summary>
        /// Like _teamMain, this list is never reassigned; protobuf-net and the merge above both add
        /// into this one instance.
        /// </summary>
        private readonly List<DTeamMember> _nearbyUsers = new List<DTeamMember>();
        [global::ProtoBuf.ProtoMember(1, Name = @"nearbyUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DTeamMember> nearbyUsers
        {
            get { return _nearbyUsers; }
        }
        public override int _msgid(){
            return MsgDef.SCGetNearbyUsers;
        }
    }
  
    /// <summary>
    /// Carries one optional team id under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSAgreeInvite")]
    public class CSAgreeInvite : Utils.msg_base
    {
        public void UpdateCSAgreeInvite(CSAgreeInvite target)
        {
            // Copies the id only when target has one, so an absent id leaves this message's value
            // as it was.
            if (target.teamIdSpecified == true)
            {
                _teamId = target.teamId;
            }
        }
        private long? _teamId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long teamId
        {
            // A missing teamId reads as 0.
            get { return _teamId.HasValue ? _teamId.Value : default(long); }
            set { _teamId = value; }
        }
        public long getTeamId() {
            return teamId;
        }
        public void setTeamId(long value) {
            _teamId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool teamIdSpecified
        {
        get { return _teamId != null; }
        set { if (value == (_teamId == null)) _teamId = value ? this.teamId : (long?)null; }
        }
        private bool ShouldSerializeteamId() { return teamIdSpecified; }
        private void ResetteamId() { teamIdSpecified = false; }
        public override int _msgid(){
            return MsgDef.CSAgreeInvite;
        }
    }
  
    /// <summary>
    /// Reports a single optional success flag, merged only when target sets it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCTeamLeave")]
    public class SCTeamLeave : Utils.msg_base
    {
        public void UpdateSCTeamLeave(SCTeamLeave target)
        {
            if (target.isSuccessSpecified == true)
            {
                _isSuccess = target.isSuccess;
            }
        }
        private bool? _isSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess.HasValue ? _isSuccess.Value : default(bool); }
            set { _isSuccess = value; }
        }
        public bool getIsSuccess() {
            return isSuccess;
        }
        public void setIsSuccess(bool value) {
            _isSuccess = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isSuccessSpecified
        {
        get { return _isSuccess != null; }
        set { if (value == (_isSuccess == null)) _isSuccess = value ? this.isSuccess : (bool?)null; }
        }
        private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
        private void ResetisSuccess() { isSuccessSpecified = false; }
        public override int _msgid(){
            return MsgDef.SCTeamLeave;
        }
    }
  
    /// <summary>
    /// Field-less message; only its MsgDef identifier sets it apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSCleanApply")]
    public class CSCleanApply : Utils.msg_base
    {
        public void UpdateCSCleanApply(CSCleanApply target)
        {
        }
        public override int _msgid(){
            return MsgDef.CSCleanApply;
        }
    }
  
    /// <summary>
    /// Reports a single optional success flag, merged only when target sets it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCCleanApply")]
    public class SCCleanApply : Utils.msg_base
    {
        public void UpdateSCCleanApply(SCCleanApply target)
        {
            if (target.isSuccessSpecified == true)
            {
                _isSuccess = target.isSuccess;
            }
        }
        private bool? _isSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess.HasValue ? _isSuccess.Value : default(bool); }
            set { _isSuccess = value; }
        }
        public bool getIsSuccess() {
            return isSuccess;
        }
        public void setIsSuccess(bool value) {
            _isSuccess = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isSuccessSpecified
        {
        get { return _isSuccess != null; }
        set { if (value == (_isSuccess == null)) _isSuccess = value ? this.isSuccess : (bool?)null; }
        }
        private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
        private void ResetisSuccess() { isSuccessSpecified = false; }
        public override int _msgid(){
            return MsgDef.SCCleanApply;
        }
    }
  
    /// <summary>
    /// Wraps only a team snapshot. Its update behaves like the teaminfo half of SCGetMyTeam's
    /// update.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCTeamInfo")]
    public class SCTeamInfo : Utils.msg_base
    {
        /// <summary>
        /// A null teaminfo in target leaves the current snapshot in place, so this merge can add or
        /// update a team but never remove one.
        /// </summary>
        public void UpdateSCTeamInfo(SCTeamInfo target)
        {
            if (target.teaminfo != null)
            {
                if (_teaminfo == null)
                    _teaminfo = new DTeamInfo();
                _teaminfo.UpdateDTeamInfo(target.teaminfo);
            }
        }
        private DTeamInfo _teaminfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"teaminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DTeamInfo teaminfo
        {
            get { return _teaminfo ?? null; }
            set { _teaminfo = value; }
        }
        public DTeamInfo getTeaminfo() {
            return  teaminfo;
        }
        public void setTeaminfo(DTeamInfo value) {
            _teaminfo = value;
        }

        public override int _msgid(){
            return MsgDef.SCTeamInfo;
        }
    }
  
    /// <summary>
    /// Carries a single optional flag; merging copies it only when target has set it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCBeRemoved")]
    public class SCBeRemoved : Utils.msg_base
    {
        public void UpdateSCBeRemoved(SCBeRemoved target)
        {
            if (target.beRemovedSpecified == true)
            {
                _beRemoved = target.beRemoved;
            }
        }
        private bool? _beRemoved;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"beRemoved", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool beRemoved
        {
            get { return _beRemoved.HasValue ? _beRemoved.Value : default(bool); }
            set { _beRemoved = value; }
        }
        public bool getBeRemoved() {
            return beRemoved;
        }
        public void setBeRemoved(bool value) {
            _beRemoved = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool beRemovedSpecified
        {
        // Presence is read from the nullable field, so an explicit false still counts as specified
        // and is written to the wire.
        get { return _beRemoved != null; }
        set { if (value == (_beRemoved == null)) _beRemoved = value ? this.beRemoved : (bool?)null; }
        }
        private bool ShouldSerializebeRemoved() { return beRemovedSpecified; }
        private void ResetbeRemoved() { beRemovedSpecified = false; }
        public override int _msgid(){
            return MsgDef.SCBeRemoved;
        }
    }
  

}
