/*
 * Defines protobuf-net message classes for friend and enemy lists, and for friend-list,
 * request-list and friend-request traffic. Each scalar field is stored as a nullable or reference
 * backing field, where null means "absent on the wire". Its getter hides absence behind a default,
 * and its Specified flag exposes it. The ShouldSerialize/Reset pair for each field ties that
 * presence to protobuf-net, so only present fields are written. Each Update method merges another
 * instance into this one, copying only what the source has present. Request and response classes
 * also override _msgid to return their MsgDef constant, while DFriendInfo and DEnemyInfo are only
 * nested inside other messages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
#region Messages
namespace msg {
  /// <summary>
  /// Record for one friend entry, carried inside the friendlist of SCGetFriendList and
  /// SCGetRequestList. It has no _msgid override of its own, so it travels only as a nested
  /// element, never as a message by itself.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DFriendInfo")]
  public class DFriendInfo : Utils.msg_base {

    public DFriendInfo() {
    }

    /// <summary>
    /// Merges target into this instance field by field: a field is copied only when target has it
    /// present, and every other field keeps its current value. A target string set to "" still
    /// counts as present and overwrites. A null target throws NullReferenceException at the first
    /// Specified check.
    /// </summary>
    public void UpdateDFriendInfo(DFriendInfo target) {
      if (target.humanIdSpecified) {
        _humanId = target.humanId;
      }
      if (target.humanNameSpecified) {
        _humanName = target.humanName;
      }
      if (target.levelSpecified) {
        _level = target.level;
      }
      if (target.modelSnSpecified) {
        _modelSn = target.modelSn;
      }
      if (target.isOnlineSpecified) {
        _isOnline = target.isOnline;
      }
      if (target.combatSpecified) {
        _combat = target.combat;
      }
      if (target.flowerSpecified) {
        _flower = target.flower;
      }
      if (target.favorDegreeSpecified) {
        _favorDegree = target.favorDegree;
      }
      if (target.professionSpecified) {
        _profession = target.profession;
      }
      if (target.unionIdSpecified) {
        _unionId = target.unionId;
      }
      if (target.unionNameSpecified) {
        _unionName = target.unionName;
      }
    }

    /// <summary>
    /// Null means the field is absent; any non-null value, including 0, is present and will be
    /// serialized.
    /// </summary>
    private long? _humanId;
    /// <summary>
    /// Tag 1 is the wire identity of this field, so renumbering breaks compatibility with peers.
    /// TwosComplement is a plain varint, so negative ids cost ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long humanId {
      // Reads as 0 when absent, so this getter alone cannot tell "absent" from "sent as 0"; check
      // humanIdSpecified for that.
      get { return _humanId ?? default(long); }
      set { _humanId = value; }
    }
    /// <summary>
    /// Java-style accessor pair with the same behaviour as the property; setHumanId always makes
    /// the field present.
    /// </summary>
    public long getHumanId() { return _humanId ?? default(long); }
    public void setHumanId(long value) { _humanId = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool humanIdSpecified {
      get { return _humanId != null; }
      set {
        // Acts only when the requested state differs from the current one. Example: with _humanId
        // null, setting true stores humanId's default 0 and marks it present. With _humanId 42,
        // setting false clears it to null. Setting true while 42 is held leaves 42 untouched.
        if (value == (_humanId == null)) {
          _humanId = value ? humanId : (long?)null;
        }
      }
    }
    /// <summary>
    /// protobuf-net finds this method by its ShouldSerialize name pattern and skips writing tag 1
    /// when it returns false.
    /// </summary>
    private bool ShouldSerializehumanId() { return humanIdSpecified; }
    /// <summary>
    /// Called by name through the Reset pattern; clearing to null makes the field absent again.
    /// </summary>
    private void ResethumanId() { humanIdSpecified = false; }

    private string _humanName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"humanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string humanName {
      // Returns string.Empty when absent, so callers never see null from the getter, even though
      // the field may be unset.
      get { return _humanName ?? string.Empty; }
      set { _humanName = value; }
    }
    public string getHumanName() { return _humanName ?? string.Empty; }
    /// <summary>
    /// Unlike the value-typed setters, passing null here does make the field absent again, because
    /// the backing field is a plain string.
    /// </summary>
    public void setHumanName(string value) { _humanName = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool humanNameSpecified {
      get { return _humanName != null; }
      set {
        if (value == (_humanName == null)) {
          // Example: an absent name set to specified becomes "" (present, serialized as an empty
          // string). A present name set to unspecified becomes null.
          _humanName = value ? humanName : (string)null;
        }
      }
    }
    private bool ShouldSerializehumanName() { return humanNameSpecified; }
    private void ResethumanName() { humanNameSpecified = false; }

    private int? _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    public int getLevel() { return _level ?? default(int); }
    public void setLevel(int value) { _level = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified {
      get { return _level != null; }
      set {
        if (value == (_level == null)) {
          _level = value ? level : (int?)null;
        }
      }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    private string _modelSn;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"modelSn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string modelSn {
      get { return _modelSn ?? string.Empty; }
      set { _modelSn = value; }
    }
    public string getModelSn() { return _modelSn ?? string.Empty; }
    public void setModelSn(string value) { _modelSn = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modelSnSpecified {
      get { return _modelSn != null; }
      set {
        if (value == (_modelSn == null)) {
          _modelSn = value ? modelSn : (string)null;
        }
      }
    }
    private bool ShouldSerializemodelSn() { return modelSnSpecified; }
    private void ResetmodelSn() { modelSnSpecified = false; }

    /// <summary>
    /// A nullable bool keeps three states: absent, false and true. The isOnline getter folds absent
    /// into false.
    /// </summary>
    private bool? _isOnline;
    /// <summary>
    /// Default is the normal varint encoding for bool; no TwosComplement is needed because the
    /// value is never negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isOnline {
      get { return _isOnline ?? default(bool); }
      set { _isOnline = value; }
    }
    public bool getIsOnline() { return _isOnline ?? default(bool); }
    public void setIsOnline(bool value) { _isOnline = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isOnlineSpecified {
      get { return _isOnline != null; }
      set {
        if (value == (_isOnline == null)) {
          _isOnline = value ? isOnline : (bool?)null;
        }
      }
    }
    private bool ShouldSerializeisOnline() { return isOnlineSpecified; }
    private void ResetisOnline() { isOnlineSpecified = false; }

    private int? _combat;
    /// <summary>
    /// combat and level use the same int pattern; the ShouldSerialize and Reset helpers below
    /// follow the humanId example.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int combat {
      get { return _combat ?? default(int); }
      set { _combat = value; }
    }
    public int getCombat() { return _combat ?? default(int); }
    public void setCombat(int value) { _combat = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool combatSpecified {
      get { return _combat != null; }
      set {
        if (value == (_combat == null)) {
          _combat = value ? combat : (int?)null;
        }
      }
    }
    private bool ShouldSerializecombat() { return combatSpecified; }
    private void Resetcombat() { combatSpecified = false; }

    /// <summary>
    /// Stored as long, unlike the int fields, so the value can go past int.MaxValue without
    /// overflow.
    /// </summary>
    private long? _flower;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"flower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long flower {
      get { return _flower ?? default(long); }
      set { _flower = value; }
    }
    public long getFlower() { return _flower ?? default(long); }
    public void setFlower(long value) { _flower = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool flowerSpecified {
      get { return _flower != null; }
      set {
        if (value == (_flower == null)) {
          _flower = value ? flower : (long?)null;
        }
      }
    }
    private bool ShouldSerializeflower() { return flowerSpecified; }
    private void Resetflower() { flowerSpecified = false; }

    private int? _favorDegree;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"favorDegree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int favorDegree {
      get { return _favorDegree ?? default(int); }
      set { _favorDegree = value; }
    }
    public int getFavorDegree() { return _favorDegree ?? default(int); }
    public void setFavorDegree(int value) { _favorDegree = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool favorDegreeSpecified {
      get { return _favorDegree != null; }
      set {
        if (value == (_favorDegree == null)) {
          _favorDegree = value ? favorDegree : (int?)null;
        }
      }
    }
    private bool ShouldSerializefavorDegree() { return favorDegreeSpecified; }
    private void ResetfavorDegree() { favorDegreeSpecified = false; }

    private int? _profession;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int profession {
      get { return _profession ?? default(int); }
      set { _profession = value; }
    }
    public int getProfession() { return _profession ?? default(int); }
    public void setProfession(int value) { _profession = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool professionSpecified {
      get { return _profession != null; }
      set {
        if (value == (_profession == null)) {
          _profession = value ? profession : (int?)null;
        }
      }
    }
    private bool ShouldSerializeprofession() { return professionSpecified; }
    private void Resetprofession() { professionSpecified = false; }

    /// <summary>
    /// Tag 10 here, but DEnemyInfo uses tag 7 for unionId; the two record types share tags only for
    /// fields 1 through 6.
    /// </summary>
    private long? _unionId;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"unionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unionId {
      get { return _unionId ?? default(long); }
      set { _unionId = value; }
    }
    public long getUnionId() { return _unionId ?? default(long); }
    public void setUnionId(long value) { _unionId = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unionIdSpecified {
      get { return _unionId != null; }
      set {
        if (value == (_unionId == null)) {
          _unionId = value ? unionId : (long?)null;
        }
      }
    }
    private bool ShouldSerializeunionId() { return unionIdSpecified; }
    private void ResetunionId() { unionIdSpecified = false; }

    private string _unionName;
    /// <summary>
    /// Last field of DFriendInfo; tag 11 is the highest tag in the type, and any new field needs an
    /// unused number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"unionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unionName {
      get { return _unionName ?? string.Empty; }
      set { _unionName = value; }
    }
    public string getUnionName() { return _unionName ?? string.Empty; }
    public void setUnionName(string value) { _unionName = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unionNameSpecified {
      get { return _unionName != null; }
      set {
        if (value == (_unionName == null)) {
          _unionName = value ? unionName : (string)null;
        }
      }
    }
    private bool ShouldSerializeunionName() { return unionNameSpecified; }
    private void ResetunionName() { unionNameSpecified = false; }
  }

  /// <summary>
  /// Record for one enemy entry. It repeats DFriendInfo's first six fields with the same tags,
  /// drops flower, favorDegree and profession, and adds killCount. Its bytes are therefore not
  /// interchangeable with DFriendInfo beyond tag 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DEnemyInfo")]
  public class DEnemyInfo : Utils.msg_base {

    public DEnemyInfo() {
    }

    /// <summary>
    /// Same merge rule as UpdateDFriendInfo: only fields present in target overwrite, so a partial
    /// update leaves the remaining fields as they were.
    /// </summary>
    public void UpdateDEnemyInfo(DEnemyInfo target) {
      if (target.humanIdSpecified) {
        _humanId = target.humanId;
      }
      if (target.humanNameSpecified) {
        _humanName = target.humanName;
      }
      if (target.levelSpecified) {
        _level = target.level;
      }
      if (target.modelSnSpecified) {
        _modelSn = target.modelSn;
      }
      if (target.isOnlineSpecified) {
        _isOnline = target.isOnline;
      }
      if (target.combatSpecified) {
        _combat = target.combat;
      }
      if (target.unionIdSpecified) {
        _unionId = target.unionId;
      }
      if (target.unionNameSpecified) {
        _unionName = target.unionName;
      }
      if (target.killCountSpecified) {
        _killCount = target.killCount;
      }
    }

    /// <summary>
    /// Same presence pattern as DFriendInfo: null backing value means absent, and the getter falls
    /// back to 0.
    /// </summary>
    private long? _humanId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"humanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long humanId {
      get { return _humanId ?? default(long); }
      set { _humanId = value; }
    }
    public long getHumanId() { return _humanId ?? default(long); }
    public void setHumanId(long value) { _humanId = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool humanIdSpecified {
      get { return _humanId != null; }
      set {
        if (value == (_humanId == null)) {
          _humanId = value ? humanId : (long?)null;
        }
      }
    }
    private bool ShouldSerializehumanId() { return humanIdSpecified; }
    private void ResethumanId() { humanIdSpecified = false; }

    private string _humanName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"humanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string humanName {
      get { return _humanName ?? string.Empty; }
      set { _humanName = value; }
    }
    public string getHumanName() { return _humanName ?? string.Empty; }
    public void setHumanName(string value) { _humanName = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool humanNameSpecified {
      get { return _humanName != null; }
      set {
        if (value == (_humanName == null)) {
          _humanName = value ? humanName : (string)null;
        }
      }
    }
    private bool ShouldSerializehumanName() { return humanNameSpecified; }
    private void ResethumanName() { humanNameSpecified = false; }

    private int? _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    public int getLevel() { return _level ?? default(int); }
    public void setLevel(int value) { _level = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified {
      get { return _level != null; }
      set {
        if (value == (_level == null)) {
          _level = value ? level : (int?)null;
        }
      }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    private string _modelSn;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"modelSn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string modelSn {
      get { return _modelSn ?? string.Empty; }
      set { _modelSn = value; }
    }
    public string getModelSn() { return _modelSn ?? string.Empty; }
    public void setModelSn(string value) { _modelSn = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modelSnSpecified {
      get { return _modelSn != null; }
      set {
        if (value == (_modelSn == null)) {
          _modelSn = value ? modelSn : (string)null;
        }
      }
    }
    private bool ShouldSerializemodelSn() { return modelSnSpecified; }
    private void ResetmodelSn() { modelSnSpecified = false; }

    /// <summary>
    /// Absent and false read the same through isOnline; isOnlineSpecified separates them.
    /// </summary>
    private bool? _isOnline;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isOnline {
      get { return _isOnline ?? default(bool); }
      set { _isOnline = value; }
    }
    public bool getIsOnline() { return _isOnline ?? default(bool); }
    public void setIsOnline(bool value) { _isOnline = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isOnlineSpecified {
      get { return _isOnline != null; }
      set {
        if (value == (_isOnline == null)) {
          _isOnline = value ? isOnline : (bool?)null;
        }
      }
    }
    private bool ShouldSerializeisOnline() { return isOnlineSpecified; }
    private void ResetisOnline() { isOnlineSpecified = false; }

    private int? _combat;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int combat {
      get { return _combat ?? default(int); }
      set { _combat = value; }
    }
    public int getCombat() { return _combat ?? default(int); }
    public void setCombat(int value) { _combat = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool combatSpecified {
      get { return _combat != null; }
      set {
        if (value == (_combat == null)) {
          _combat = value ? combat : (int?)null;
        }
      }
    }
    private bool ShouldSerializecombat() { return combatSpecified; }
    private void Resetcombat() { combatSpecified = false; }

    private long? _unionId;
    /// <summary>
    /// Tag 7 in this type, unlike DFriendInfo where 7 is flower; a reader must use the matching
    /// class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unionId {
      get { return _unionId ?? default(long); }
      set { _unionId = value; }
    }
    public long getUnionId() { return _unionId ?? default(long); }
    public void setUnionId(long value) { _unionId = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unionIdSpecified {
      get { return _unionId != null; }
      set {
        if (value == (_unionId == null)) {
          _unionId = value ? unionId : (long?)null;
        }
      }
    }
    private bool ShouldSerializeunionId() { return unionIdSpecified; }
    private void ResetunionId() { unionIdSpecified = false; }

    private string _unionName;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"unionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unionName {
      get { return _unionName ?? string.Empty; }
      set { _unionName = value; }
    }
    public string getUnionName() { return _unionName ?? string.Empty; }
    public void setUnionName(string value) { _unionName = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unionNameSpecified {
      get { return _unionName != null; }
      set {
        if (value == (_unionName == null)) {
          _unionName = value ? unionName : (string)null;
        }
      }
    }
    private bool ShouldSerializeunionName() { return unionNameSpecified; }
    private void ResetunionName() { unionNameSpecified = false; }

    /// <summary>
    /// Only DEnemyInfo carries this count; absent reads as 0 just like an explicit 0.
    /// </summary>
    private int? _killCount;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"killCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int killCount {
      get { return _killCount ?? default(int); }
      set { _killCount = value; }
    }
    public int getKillCount() { return _killCount ?? default(int); }
    public void setKillCount(int value) { _killCount = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool killCountSpecified {
      get { return _killCount != null; }
      set {
        if (value == (_killCount == null)) {
          _killCount = value ? killCount : (int?)null;
        }
      }
    }
    private bool ShouldSerializekillCount() { return killCountSpecified; }
    private void ResetkillCount() { killCountSpecified = false; }
  }

  /// <summary>
  /// Outbound request for the friend list; its only payload is the optional team flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetFriendList")]
  public class CSGetFriendList : Utils.msg_base {

    public CSGetFriendList() {
    }

    /// <summary>
    /// Copies team only if target has it present, so merging from an instance without team keeps
    /// the current value.
    /// </summary>
    public void UpdateCSGetFriendList(CSGetFriendList target) {
      if (target.teamSpecified) {
        _team = target.team;
      }
    }

    /// <summary>
    /// Three states: absent, which is not serialized at all, explicit false and explicit true. The
    /// team getter reports absent as false.
    /// </summary>
    private bool? _team;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool team {
      get { return _team ?? default(bool); }
      set { _team = value; }
    }
    public bool getTeam() { return _team ?? default(bool); }
    public void setTeam(bool value) { _team = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool teamSpecified {
      get { return _team != null; }
      set {
        if (value == (_team == null)) {
          _team = value ? team : (bool?)null;
        }
      }
    }
    private bool ShouldSerializeteam() { return teamSpecified; }
    private void Resetteam() { teamSpecified = false; }

    /// <summary>
    /// Returns the identifier that ties this class to its MsgDef entry, so request and response are
    /// matched through these constants, not through class names.
    /// </summary>
    public override int _msgid() {
      return MsgDef.CSGetFriendList;
    }
  }

  /// <summary>
  /// Response carrying the friend list and an optional max value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetFriendList")]
  public class SCGetFriendList : Utils.msg_base {

    public SCGetFriendList() {
    }

    /// <summary>
    /// Copies max when present. Then it replaces the friend list wholesale, but only if target's
    /// list is non-empty.
    /// </summary>
    public void UpdateSCGetFriendList(SCGetFriendList target) {
      if (target.maxSpecified) {
        _max = target.max;
      }
      // An empty target list leaves this list unchanged, so an update can never clear friends. To
      // empty it, call friendlist.Clear() directly.
      if (target.friendlist.Count > 0) {
        _friendlist.Clear();
        for (int i = 0;i < target.friendlist.Count;i++) {
          // List.Add stores the same DFriendInfo references, so later edits to an entry show
          // through both messages.
          _friendlist.Add(target.friendlist[i]);
        }
      }
    }

    private int? _max;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max {
      get { return _max ?? default(int); }
      set { _max = value; }
    }
    public int getMax() { return _max ?? default(int); }
    public void setMax(int value) { _max = value; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxSpecified {
      get { return _max != null; }
      set {
        if (value == (_max == null)) {
          _max = value ? max : (int?)null;
        }
      }
    }
    private bool ShouldSerializemax() { return maxSpecified; }
    private void Resetmax() { maxSpecified = false; }

    /// <summary>
    /// Readonly with a getter only: the list object is never replaced, callers and the deserializer
    /// add into it, and it is never null.
    /// </summary>
    private readonly scg::List<msg.DFriendInfo> _friendlist = new scg::List<msg.DFriendInfo>();
    /// <summary>
    /// A repeated field has no presence flag; each element is written as its own tag-2 entry
    /// holding a nested DFriendInfo.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"friendlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<msg.DFriendInfo> friendlist {
      get { return _friendlist; }
    }

    /// <summary>
    /// Response identifier from MsgDef, used in the same way as the request's _msgid.
    /// </summary>
    public override int _msgid() {
      return MsgDef.SCGetFriendList;
    }
  }

  /// <summary>
  /// Request with no fields; the message identifier alone carries its meaning, so it serializes to
  /// an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetRequestList")]
  public class CSGetRequestList : Utils.msg_base {

    public CSGetRequestList() {
    }

    /// <summary>
    /// Nothing to merge, because the class has no fields; the method exists so every message type
    /// has an Update method.
    /// </summary>
    public void UpdateCSGetRequestList(CSGetRequestList target) {
    }

    public override int _msgid() {
      return MsgDef.CSGetRequestList;
    }
  }

  /// <summary>
  /// Response listing pending friend requests, each one described as a DFriendInfo.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetRequestList")]
  public class SCGetRequestList : Utils.msg_base {

    public SCGetRequestList() {
    }

    /// <summary>
    /// Same replace-if-non-empty rule as UpdateSCGetFriendList: an empty target list keeps the
    /// current entries.
    /// </summary>
    public void UpdateSCGetRequestList(SCGetRequestList target) {
      if (target.friendlist.Count > 0) {
        _friendlist.Clear();
        for (int i = 0;i < target.friendlist.Count;i++) {
          _friendlist.Add(target.friendlist[i]);
        }
      }
    }

    /// <summary>
    /// Tag 1 here, not 2 as in SCGetFriendList, because this message has no max field.
    /// </summary>
    private readonly scg::List<msg.DFriendInfo> _friendlist = new scg::List<msg.DFriendInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"friendlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<msg.DFriendInfo> friendlist {
      get { return _friendlist; }
    }

    public override int _msgid() {
      return MsgDef.SCGetRequestList;
    }
  }

  /// <summary>
  /// Request naming one or more target ids in beReqId; an empty list is still a valid message with
  /// no ids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSRequestFriend")]
  public class CSRequestFriend : Utils.msg_base {

    public CSRequestFriend() {
    }

    /// <summary>
    /// Replaces beReqId with target's ids only when target has at least one id; otherwise the
    /// existing ids stay.
    /// </summary>
    public void UpdateCSRequestFriend(CSRequestFriend target) {
      if (target.beReqId.Count > 0) {
        _beReqId.Clear();
        for (int i = 0;i < target.beReqId.Count;i++) {
          _beReqId.Add(target.beReqId[i]);
        }
      }
    }

    /// <summary>
    /// Duplicate ids are kept as given, since nothing here filters the list.
    /// </summary>
    private readonly scg::List<long> _beReqId = new scg::List<long>();
    /// <summary>
    /// TwosComplement varints for each long id; a negative id would take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"beReqId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<long> beReqId {
      get { return _beReqId; }
    }

    /// <summary>
    /// Links this request to its MsgDef identifier for dispatch by the message layer.
    /// </summary>
    public override int _msgid() {
      return MsgDef.CSRequestFriend;
    }
  }

}
#endregion

#endregion
