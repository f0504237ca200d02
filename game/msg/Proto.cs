/*
 * Defines protobuf-net message classes for a qualifying mode, each deriving from Utils.msg_base.
 * Classes whose names start with CS carry no fields. The others hold optional fields, each stored
 * in a nullable backing field so that an unset value can be told apart from a zero or empty one.
 * Each optional field has a property that returns a default when unset, a Specified flag, and
 * ShouldSerialize/Reset methods that protobuf-net finds by name, so unset fields are left out of
 * the output. Each Update method merges another instance into this one, copying only what the
 * source has set.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Utils;
namespace msg {
/// <summary>
/// Carries the player's qualifying state as ten optional fields. Any subset of them may be present
/// in a given instance.
/// </summary>
[ProtoContract(Name = @"SCQualifyingEnter")]
[Serializable]
public class SCQualifyingEnter : Utils.msg_base
{
    public SCQualifyingEnter() {}
    /// <summary>
    /// Performs a partial merge: a field not set on target leaves this object's value alone. For
    /// example, if this has rank 3 and target has only point 100, the result has rank 3 and point
    /// 100. A null target throws on the first Specified check.
    /// </summary>
    public void UpdateSCQualifyingEnter(SCQualifyingEnter target) {      
        if(target.openSpecified)
        {
            _open = target.open;
        }
        if(target.seasonEndSpecified)
        {
            _seasonEnd = target.seasonEnd;
        }
        if(target.rankSpecified)
        {
            _rank = target.rank;
        }
        if(target.gradingSpecified)
        {
            _grading = target.grading;
        }
        if(target.pointSpecified)
        {
            _point = target.point;
        }
        if(target.winCountSpecified)
        {
            _winCount = target.winCount;
        }
        if(target.totalCountSpecified)
        {
            _totalCount = target.totalCount;
        }
        if(target.remainingSpecified)
        {
            _remaining = target.remaining;
        }
        if(target.remainingNumSpecified)
        {
            _remainingNum = target.remainingNum;
        }
        if(target.typeSpecified)
        {
            _type = target.type;
        }
    }
    /// <summary>
    /// Null means unset. The open property and getOpen both read false in that case.
    /// </summary>
    private bool? _open;
    /// <summary>
    /// The tag number, not the name, identifies the field on the wire. Changing it breaks
    /// compatibility with peers built against the current numbering.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool open
    {
        // An unset field also reads false here, so only openSpecified tells "sent as false" apart
        // from "not sent".
        get { return _open ?? false; }
        set { _open = value; }
    }
    public bool getOpen() { return _open ?? false; }
    public void setOpen(bool value) { _open = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool openSpecified {
        get { return (_open != null); }
        // Acts only when the request changes presence. true on an unset field stores the default
        // (false), so the field becomes present. false on a set field clears it. Any other call
        // leaves the value as it is, so a stored true survives openSpecified = true.
        set { if(value == (_open == null)) _open = value ? open : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention and skips the field while it is unset.
    /// </summary>
    private bool ShouldSerializeopen() { return openSpecified; }
    /// <summary>
    /// Called by protobuf-net by name to return the field to the unset state.
    /// </summary>
    private void Resetopen() { openSpecified = false; }
    /// <summary>
    /// Null means unset. Unlike the value-type fields, assigning null through the setter makes the
    /// field unset again.
    /// </summary>
    private string _seasonEnd;
    [ProtoMember(2, IsRequired = false, Name = @"seasonEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string seasonEnd
    {
        // Returns "" when unset. Use seasonEndSpecified to tell an empty string apart from an
        // absent one.
        get { return _seasonEnd ?? ""; }
        set { _seasonEnd = value; }
    }
    public string getSeasonEnd() { return _seasonEnd ?? ""; }
    public void setSeasonEnd(string value) { _seasonEnd = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool seasonEndSpecified {
        get { return (_seasonEnd != null); }
        // Setting true on an unset field stores "", so an empty string is then serialized.
        set { if(value == (_seasonEnd == null)) _seasonEnd = value ? seasonEnd : (string)null; }
    }
    private bool ShouldSerializeseasonEnd() { return seasonEndSpecified; }
    private void ResetseasonEnd() { seasonEndSpecified = false; }
    private int? _rank;
    /// <summary>
    /// TwosComplement is plain varint encoding, not zigzag. A negative rank therefore takes ten
    /// bytes on the wire.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
        get { return _rank ?? 0; }
        // Any assignment, even 0, makes the field present, so an explicit 0 is still serialized.
        set { _rank = value; }
    }
    public int getRank() { return _rank ?? 0; }
    public void setRank(int value) { _rank = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool rankSpecified {
        get { return (_rank != null); }
        set { if(value == (_rank == null)) _rank = value ? rank : (int?)null; }
    }
    private bool ShouldSerializerank() { return rankSpecified; }
    private void Resetrank() { rankSpecified = false; }
    private int? _grading;
    [ProtoMember(4, IsRequired = false, Name = @"grading", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grading
    {
        get { return _grading ?? 0; }
        set { _grading = value; }
    }
    public int getGrading() { return _grading ?? 0; }
    public void setGrading(int value) { _grading = value; }
    /// <summary>
    /// The same attribute as the XmlIgnore on the other Specified properties, written with its full
    /// class name.
    /// </summary>
    [XmlIgnoreAttribute]
    [Browsable(false)]
    public bool gradingSpecified {
        get { return (_grading != null); }
        set { if(value == (_grading == null)) _grading = value ? grading : (int?)null; }
    }
    private bool ShouldSerializegrading() { return gradingSpecified; }
    private void Resetgrading() { gradingSpecified = false; }
    /// <summary>
    /// A 64-bit field. It reads 0L when unset and follows the same presence rules as the int
    /// fields.
    /// </summary>
    private long? _point;
    [ProtoMember(5, IsRequired = false, Name = @"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long point
    {
        get { return _point ?? 0L; }
        set { _point = value; }
    }
    public long getPoint() { return _point ?? 0L; }
    public void setPoint(long value) { _point = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool pointSpecified {
        get { return (_point != null); }
        set { if(value == (_point == null)) _point = value ? point : (long?)null; }
    }
    private bool ShouldSerializepoint() { return pointSpecified; }
    private void Resetpoint() { pointSpecified = false; }
    private int? _winCount;
    [ProtoMember(6, IsRequired = false, Name = @"winCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int winCount
    {
        get { return _winCount ?? 0; }
        set { _winCount = value; }
    }
    public int getWinCount() { return _winCount ?? 0; }
    public void setWinCount(int value) { _winCount = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool winCountSpecified {
        get { return (_winCount != null); }
        set { if(value == (_winCount == null)) _winCount = value ? winCount : (int?)null; }
    }
    private bool ShouldSerializewinCount() { return winCountSpecified; }
    private void ResetwinCount() { winCountSpecified = false; }
    private int? _totalCount;
    [ProtoMember(7, IsRequired = false, Name = @"totalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalCount
    {
        get { return _totalCount ?? 0; }
        set { _totalCount = value; }
    }
    public int getTotalCount() { return _totalCount ?? 0; }
    public void setTotalCount(int value) { _totalCount = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool totalCountSpecified {
        get { return (_totalCount != null); }
        set { if(value == (_totalCount == null)) _totalCount = value ? totalCount : (int?)null; }
    }
    private bool ShouldSerializetotalCount() { return totalCountSpecified; }
    private void ResettotalCount() { totalCountSpecified = false; }
    private long? _remaining;
    /// <summary>
    /// Tags in this message go from 7 straight to 9, so tag 8 is unused. Giving it to a new field
    /// would change how existing peers read that tag.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name = @"remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long remaining
    {
        get { return _remaining ?? 0L; }
        set { _remaining = value; }
    }
    public long getRemaining() { return _remaining ?? 0L; }
    public void setRemaining(long value) { _remaining = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool remainingSpecified {
        get { return (_remaining != null); }
        set { if(value == (_remaining == null)) _remaining = value ? remaining : (long?)null; }
    }
    private bool ShouldSerializeremaining() { return remainingSpecified; }
    private void Resetremaining() { remainingSpecified = false; }
    private int? _remainingNum;
    [ProtoMember(10, IsRequired = false, Name = @"remainingNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remainingNum
    {
        get { return _remainingNum ?? 0; }
        set { _remainingNum = value; }
    }
    public int getRemainingNum() { return _remainingNum ?? 0; }
    public void setRemainingNum(int value) { _remainingNum = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool remainingNumSpecified {
        get { return (_remainingNum != null); }
        set { if(value == (_remainingNum == null)) _remainingNum = value ? remainingNum : (int?)null; }
    }
    private bool ShouldSerializeremainingNum() { return remainingNumSpecified; }
    private void ResetremainingNum() { remainingNumSpecified = false; }
    /// <summary>
    /// Holds the value read by type, getType and typeSpecified.
    /// </summary>
    private int? _type;
    [ProtoMember(11, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
        get { return _type ?? 0; }
        set { _type = value; }
    }
    /// <summary>
    /// C# is case-sensitive, so this getType is separate from object.GetType, which still returns
    /// the runtime class.
    /// </summary>
    public int getType() { return _type ?? 0; }
    public void setType(int value) { _type = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool typeSpecified {
        get { return (_type != null); }
        set { if(value == (_type == null)) _type = value ? type : (int?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    /// <summary>
    /// Returns the MsgDef constant that msg_base uses to identify this message type.
    /// </summary>
    public override int _msgid() { return MsgDef.SCQualifyingEnter; }

} 

/// <summary>
/// Has no fields; the message id alone carries its meaning.
/// </summary>
[ProtoContract(Name = @"CSQualifyingMatching")]
[Serializable]
public class CSQualifyingMatching : Utils.msg_base
{
    public CSQualifyingMatching() {}
    /// <summary>
    /// Does nothing, because there are no fields to merge.
    /// </summary>
    public void UpdateCSQualifyingMatching(CSQualifyingMatching target) {      
    }
    public override int _msgid() { return MsgDef.CSQualifyingMatching; }

} 

/// <summary>
/// Carries a single optional 64-bit field, remaining, which uses tag 1 here but tag 9 in
/// SCQualifyingEnter.
/// </summary>
[ProtoContract(Name = @"SCQualifyingMatching")]
[Serializable]
public class SCQualifyingMatching : Utils.msg_base
{
    public SCQualifyingMatching() {}
    public void UpdateSCQualifyingMatching(SCQualifyingMatching target) {      
        // Copies remaining only when target has set it. Otherwise the current value, set or unset,
        // is kept.
        if(target.remainingSpecified)
        {
            _remaining = target.remaining;
        }
    }
    /// <summary>
    /// Null means unset. The remaining property and getRemaining then return 0L.
    /// </summary>
    private long? _remaining;
    [ProtoMember(1, IsRequired = false, Name = @"remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long remaining
    {
        get { return _remaining ?? 0L; }
        set { _remaining = value; }
    }
    public long getRemaining() { return _remaining ?? 0L; }
    public void setRemaining(long value) { _remaining = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool remainingSpecified {
        get { return (_remaining != null); }
        // Same presence rule as the other Specified setters: true on an unset field stores 0L, and
        // false clears a set field.
        set { if(value == (_remaining == null)) _remaining = value ? remaining : (long?)null; }
    }
    private bool ShouldSerializeremaining() { return remainingSpecified; }
    private void Resetremaining() { remainingSpecified = false; }
    public override int _msgid() { return MsgDef.SCQualifyingMatching; }

} 

/// <summary>
/// Has no fields. Update is a no-op and only the message id is meaningful.
/// </summary>
[ProtoContract(Name = @"CSQualifyingMatchingStop")]
[Serializable]
public class CSQualifyingMatchingStop : Utils.msg_base
{
    public CSQualifyingMatchingStop() {}
    public void UpdateCSQualifyingMatchingStop(CSQualifyingMatchingStop target) {      
    }
    public override int _msgid() { return MsgDef.CSQualifyingMatchingStop; }

} 

/// <summary>
/// Has no fields and nothing to merge.
/// </summary>
[ProtoContract(Name = @"SCQualifyingMatchingStop")]
[Serializable]
public class SCQualifyingMatchingStop : Utils.msg_base
{
    public SCQualifyingMatchingStop() {}
    public void UpdateSCQualifyingMatchingStop(SCQualifyingMatchingStop target) {      
    }
    public override int _msgid() { return MsgDef.SCQualifyingMatchingStop; }

} 

/// <summary>
/// Has no fields. The reply type with data is SCQualifyingReport.
/// </summary>
[ProtoContract(Name = @"CSQualifyingReport")]
[Serializable]
public class CSQualifyingReport : Utils.msg_base
{
    public CSQualifyingReport() {}
    public void UpdateCSQualifyingReport(CSQualifyingReport target) {      
    }
    public override int _msgid() { return MsgDef.CSQualifyingReport; }

} 

/// <summary>
/// Has no _msgid override. It appears here only as the element type of SCQualifyingReport.reports,
/// so it travels inside that message's list.
/// </summary>
[ProtoContract(Name = @"DQualifyingReport")]
[Serializable]
public class DQualifyingReport : Utils.msg_base
{
    public DQualifyingReport() {}
    /// <summary>
    /// Same partial-merge rule as the other Update methods: only fields target has set overwrite
    /// this instance, and a null target throws.
    /// </summary>
    public void UpdateDQualifyingReport(DQualifyingReport target) {      
        if(target.winSpecified)
        {
            _win = target.win;
        }
        if(target.pointSpecified)
        {
            _point = target.point;
        }
        if(target.targetIdSpecified)
        {
            _targetId = target.targetId;
        }
        if(target.targetNameSpecified)
        {
            _targetName = target.targetName;
        }
        if(target.targetGradingSpecified)
        {
            _targetGrading = target.targetGrading;
        }
        if(target.professionSpecified)
        {
            _profession = target.profession;
        }
        if(target.fightTimeSpecified)
        {
            _fightTime = target.fightTime;
        }
        if(target.typeSpecified)
        {
            _type = target.type;
        }
    }
    /// <summary>
    /// Stored as a nullable int, not a bool. An unset win reads 0, the same as an explicit 0,
    /// unless winSpecified is checked.
    /// </summary>
    private int? _win;
    [ProtoMember(1, IsRequired = false, Name = @"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int win
    {
        get { return _win ?? 0; }
        set { _win = value; }
    }
    public int getWin() { return _win ?? 0; }
    public void setWin(int value) { _win = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool winSpecified {
        get { return (_win != null); }
        set { if(value == (_win == null)) _win = value ? win : (int?)null; }
    }
    private bool ShouldSerializewin() { return winSpecified; }
    private void Resetwin() { winSpecified = false; }
    /// <summary>
    /// Tag 2 in this class. Tag numbers are per message, so this does not clash with point's tag 5
    /// in SCQualifyingEnter.
    /// </summary>
    private long? _point;
    [ProtoMember(2, IsRequired = false, Name = @"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long point
    {
        get { return _point ?? 0L; }
        set { _point = value; }
    }
    public long getPoint() { return _point ?? 0L; }
    public void setPoint(long value) { _point = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool pointSpecified {
        get { return (_point != null); }
        set { if(value == (_point == null)) _point = value ? point : (long?)null; }
    }
    private bool ShouldSerializepoint() { return pointSpecified; }
    private void Resetpoint() { pointSpecified = false; }
    /// <summary>
    /// A 64-bit identifier that reads 0L when unset. Check targetIdSpecified rather than comparing
    /// with 0.
    /// </summary>
    private long? _targetId;
    [ProtoMember(3, IsRequired = false, Name = @"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long targetId
    {
        get { return _targetId ?? 0L; }
        set { _targetId = value; }
    }
    public long getTargetId() { return _targetId ?? 0L; }
    public void setTargetId(long value) { _targetId = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool targetIdSpecified {
        get { return (_targetId != null); }
        set { if(value == (_targetId == null)) _targetId = value ? targetId : (long?)null; }
    }
    private bool ShouldSerializetargetId() { return targetIdSpecified; }
    private void ResettargetId() { targetIdSpecified = false; }
    /// <summary>
    /// Null means unset. The getter returns "", and assigning null through the setter clears
    /// presence.
    /// </summary>
    private string _targetName;
    [ProtoMember(4, IsRequired = false, Name = @"targetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetName
    {
        get { return _targetName ?? ""; }
        set { _targetName = value; }
    }
    public string getTargetName() { return _targetName ?? ""; }
    public void setTargetName(string value) { _targetName = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool targetNameSpecified {
        get { return (_targetName != null); }
        // Setting true on an unset field stores "", so an empty name is then written.
        set { if(value == (_targetName == null)) _targetName = value ? targetName : (string)null; }
    }
    private bool ShouldSerializetargetName() { return targetNameSpecified; }
    private void ResettargetName() { targetNameSpecified = false; }
    private int? _targetGrading;
    [ProtoMember(5, IsRequired = false, Name = @"targetGrading", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetGrading
    {
        get { return _targetGrading ?? 0; }
        set { _targetGrading = value; }
    }
    public int getTargetGrading() { return _targetGrading ?? 0; }
    public void setTargetGrading(int value) { _targetGrading = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool targetGradingSpecified {
        get { return (_targetGrading != null); }
        set { if(value == (_targetGrading == null)) _targetGrading = value ? targetGrading : (int?)null; }
    }
    private bool ShouldSerializetargetGrading() { return targetGradingSpecified; }
    private void ResettargetGrading() { targetGradingSpecified = false; }
    private int? _profession;
    [ProtoMember(6, IsRequired = false, Name = @"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int profession
    {
        get { return _profession ?? 0; }
        set { _profession = value; }
    }
    public int getProfession() { return _profession ?? 0; }
    public void setProfession(int value) { _profession = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool professionSpecified {
        get { return (_profession != null); }
        set { if(value == (_profession == null)) _profession = value ? profession : (int?)null; }
    }
    private bool ShouldSerializeprofession() { return professionSpecified; }
    private void Resetprofession() { professionSpecified = false; }
    /// <summary>
    /// A 64-bit field that reads 0L when unset.
    /// </summary>
    private long? _fightTime;
    [ProtoMember(7, IsRequired = false, Name = @"fightTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long fightTime
    {
        get { return _fightTime ?? 0L; }
        set { _fightTime = value; }
    }
    public long getFightTime() { return _fightTime ?? 0L; }
    public void setFightTime(long value) { _fightTime = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool fightTimeSpecified {
        get { return (_fightTime != null); }
        set { if(value == (_fightTime == null)) _fightTime = value ? fightTime : (long?)null; }
    }
    private bool ShouldSerializefightTime() { return fightTimeSpecified; }
    private void ResetfightTime() { fightTimeSpecified = false; }
    /// <summary>
    /// Tag 8 here. The type field in SCQualifyingEnter uses tag 11; numbers are scoped to each
    /// message.
    /// </summary>
    private int? _type;
    [ProtoMember(8, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
        get { return _type ?? 0; }
        set { _type = value; }
    }
    public int getType() { return _type ?? 0; }
    public void setType(int value) { _type = value; }
    [XmlIgnore]
    [Browsable(false)]
    public bool typeSpecified {
        get { return (_type != null); }
        set { if(value == (_type == null)) _type = value ? type : (int?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
} 

/// <summary>
/// Holds a repeated list of DQualifyingReport entries under tag 1.
/// </summary>
[ProtoContract(Name = @"SCQualifyingReport")]
[Serializable]
public class SCQualifyingReport : Utils.msg_base
{
    public SCQualifyingReport() {}
    /// <summary>
    /// Replaces the whole list, not individual entries, and only when target has at least one
    /// report. An empty target list leaves the current reports untouched, so this method cannot
    /// clear the list.
    /// </summary>
    public void UpdateSCQualifyingReport(SCQualifyingReport target) {      
        if(target.reports.Count > 0)
        {
            // Clearing first makes the result an exact copy of target's list. Without it the
            // entries would be appended to the old ones.
            _reports.Clear();
            for(int i = 0;i < target.reports.Count; i++)
            {
                // Adds the same DQualifyingReport instances, not copies. Later changes through
                // either message's list elements show in both.
                _reports.Add(target.reports[i]);
            }
        }
    }
    /// <summary>
    /// readonly keeps one list instance for the object's lifetime. Callers and protobuf-net change
    /// its contents, never the reference.
    /// </summary>
    private readonly System.Collections.Generic.List<DQualifyingReport> _reports = new System.Collections.Generic.List<DQualifyingReport>();
    /// <summary>
    /// A repeated field with no Specified flag: an empty list writes nothing, and a missing field
    /// reads back as an empty list.
    /// </summary>
    [ProtoMember(1, Name = @"reports", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<DQualifyingReport> reports
    {
        // There is no setter, so callers change the list in place with Add, Clear and so on.
        // protobuf-net fills this existing instance when deserializing.
        get { return _reports; }
    }
    public override int _msgid() { return MsgDef.SCQualifyingReport; }

} 

/// <summary>
/// Has no fields. Update does nothing and only the message id carries meaning.
/// </summary>
[ProtoContract(Name = @"CSQualifyingRank")]
[Serializable]
public class CSQualifyingRank : Utils.msg_base
{
    public CSQualifyingRank() {}
    public void UpdateCSQualifyingRank(CSQualifyingRank target) {      
    }
    public override int _msgid() { return MsgDef.CSQualifyingRank; }

} 

}
