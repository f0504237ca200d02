/*
 * Declares protobuf-net message contracts. Each one derives Utils.msg_base and reports its
 * identifier through _msgid as the matching msgid enum value cast to int. Every class also has an
 * Update method that merges another instance into this one. Required scalars are copied
 * unconditionally, and optional scalars only when the target's Specified flag is true. Nested
 * messages are merged into an existing or newly created child. Lists are replaced only when the
 * target's list is non-empty. Optional scalars sit in nullable or reference backing fields so that
 * unset differs from default, and the ShouldSerialize and Reset pairs let protobuf-net omit unset
 * values.
 */
namespace msg
{
    /// <summary>
    /// Message with no fields, so its encoded payload is empty and only its message id tells it
    /// apart from other empty messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSInitData")]
    public class CSInitData : Utils.msg_base
    {
        /// <summary>
        /// There is nothing to merge, so the target is ignored and this instance never changes.
        /// </summary>
        public void UpdateCSInitData(CSInitData target)
        {
        }

        /// <summary>
        /// Each message class overrides this with the msgid entry of its own name, cast to int;
        /// callers rely on it to label the message they send or receive.
        /// </summary>
        public override int _msgid()
        {
            return (int)msgid.CSInitData;
        }
    }

    /// <summary>
    /// Holds one optional flag, bAuto, in a bool? so that a flag absent on the wire stays
    /// distinguishable from an explicit false.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DBasic")]
    public class DBasic : Utils.msg_base
    {
        /// <summary>
        /// Copies bAuto only when the target actually carries it; an unset target flag leaves this
        /// instance's value, set or unset, untouched. Example: this holds true and the target is
        /// unset, so it stays true; the target holds false, so it becomes false. The target must be
        /// non-null because its members are read without a check.
        /// </summary>
        public void UpdateDBasic(DBasic target)
        {
            if (target.bAutoSpecified)
            {
                _bAuto = target.bAuto;
            }
        }

        /// <summary>
        /// null means never set or reset; any non-null value, including false, counts as present
        /// and is serialized.
        /// </summary>
        private bool? _bAuto;
        /// <summary>
        /// Tag 1 is the field's wire identity; whether the field is written is decided by
        /// ShouldSerializebAuto below rather than by its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bAuto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bAuto
        {
            // Reads false when unset, so only bAutoSpecified can tell an absent flag from an
            // explicit false.
            get { return _bAuto ?? default(bool); }
            set { _bAuto = value; }
        }
        /// <summary>
        /// The get and set methods mirror the property and read or write the same backing field,
        /// including the same default-when-unset rule.
        /// </summary>
        public bool getBAuto()
        {
            return _bAuto ?? default(bool);
        }
        public void setBAuto(bool value)
        {
            // Any assignment, even false, marks the field as specified and makes it serialize.
            _bAuto = value;
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and
        /// designer property grids, since it only reports whether the backing field holds a value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bAutoSpecified
        {
            get { return _bAuto != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true
                // while unset stores the default false through the getter. Setting false while set
                // clears the field to null. Setting true while already set keeps the existing
                // value, so _bAuto = true stays true.
                if (value == (_bAuto == null))
                    _bAuto = value ? this.bAuto : (bool?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize followed by the member name to decide whether to
        /// write it, so an unset flag is left out of the output.
        /// </summary>
        private bool ShouldSerializebAuto() { return bAutoSpecified; }
        /// <summary>
        /// Returns the field to unset by clearing the backing value to null through bAutoSpecified.
        /// </summary>
        private void ResetbAuto() { bAutoSpecified = false; }

    }

    /// <summary>
    /// Aggregates nested human, stage, chatSettings and basic messages, four lists of items, skills
    /// and cooldown entries, and an optional flyTimes count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCInitData")]
    public class SCInitData : Utils.msg_base
    {
        /// <summary>
        /// Merges field by field, and each block touches a different field, so their order does not
        /// affect the result. The target must be non-null.
        /// </summary>
        public void UpdateSCInitData(SCInitData target)
        {
            // A null nested message in the target means it was not sent and leaves the local one
            // as it is.
            if (target.human != null)
            {
                // Creates an empty DHuman first so the merge always has an instance to write into;
                // an existing child is kept and passed to UpdateDHuman instead of being replaced
                // by the target's reference.
                if (_human == null)
                {
                    _human = new DHuman();
                }
                _human.UpdateDHuman(target.human);
            }
            if (target.stage != null)
            {
                if (_stage == null)
                {
                    _stage = new DInitDataStage();
                }
                _stage.UpdateDInitDataStage(target.stage);
            }
            // Lists are replaced wholesale, not merged element by element: a non-empty target list
            // clears this list and copies the target's elements in order. An empty target list
            // leaves this list untouched, so a merge can never empty it. Example: this has 3 items
            // and the target 2, so this ends with those 2; the target has 0, so this keeps its 3.
            if (target.itemBag.Count > 0)
            {
                _itemBag.Clear();
                for (int n = 0; n < target.itemBag.Count; n++)
                {
                    // Each element is added directly from the target list and keeps the target's
                    // order; no new DItem is constructed here.
                    _itemBag.Add(target.itemBag[n]);
                }
            }
            // itemBody, skills and itemCDs below follow the same replace-only-if-non-empty rule as
            // itemBag, each independently of the others.
            if (target.itemBody.Count > 0)
            {
                _itemBody.Clear();
                for (int n = 0; n < target.itemBody.Count; n++)
                {
                    _itemBody.Add(target.itemBody[n]);
                }
            }
            if (target.skills.Count > 0)
            {
                _skills.Clear();
                for (int n = 0; n < target.skills.Count; n++)
                {
                    _skills.Add(target.skills[n]);
                }
            }
            if (target.itemCDs.Count > 0)
            {
                _itemCDs.Clear();
                for (int n = 0; n < target.itemCDs.Count; n++)
                {
                    _itemCDs.Add(target.itemCDs[n]);
                }
            }
            // chatSettings gets the same create-then-merge treatment as human, through
            // DChatSetting's own Update method.
            if (target.chatSettings != null)
            {
                if (_chatSettings == null)
                {
                    _chatSettings = new DChatSetting();
                }
                _chatSettings.UpdateDChatSetting(target.chatSettings);
            }
            // flyTimes is copied only when the target has it set; an unset target count leaves the
            // local value unchanged, even a non-zero one.
            if (target.flyTimesSpecified)
            {
                _flyTimes = target.flyTimes;
            }
            // DBasic's merge, shown above, copies only bAuto and only when the target set it, so a
            // sent but empty basic changes nothing beyond creating the local instance.
            if (target.basic != null)
            {
                if (_basic == null)
                {
                    _basic = new DBasic();
                }
                _basic.UpdateDBasic(target.basic);
            }
        }

        /// <summary>
        /// Nested message at tag 1; null means absent, and DefaultValue(null) marks null as the
        /// member's default.
        /// </summary>
        private DHuman _human;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"human", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DHuman human
        {
            get { return _human; }
            set { _human = value; }
        }
        public DHuman getHuman()
        {
            return _human;
        }
        public void setHuman(DHuman value)
        {
            _human = value;
        }
        /// <summary>
        /// Nested stage at tag 2, absent while null and merged through DInitDataStage's Update
        /// method.
        /// </summary>
        private DInitDataStage _stage;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DInitDataStage stage
        {
            get { return _stage; }
            set { _stage = value; }
        }
        public DInitDataStage getStage()
        {
            return _stage;
        }
        public void setStage(DInitDataStage value)
        {
            _stage = value;
        }
        /// <summary>
        /// The list is readonly with a get-only property, so the same instance lives as long as the
        /// message; protobuf-net deserializes repeated fields by adding to this existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DItem> _itemBag = new global::System.Collections.Generic.List<DItem>();
        /// <summary>
        /// Repeated field at tag 3; an empty list contributes nothing to the encoded message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"itemBag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DItem> itemBag
        {
            get { return _itemBag; }
        }

        private readonly global::System.Collections.Generic.List<DItem> _itemBody = new global::System.Collections.Generic.List<DItem>();
        [global::ProtoBuf.ProtoMember(4, Name = @"itemBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DItem> itemBody
        {
            get { return _itemBody; }
        }

        private readonly global::System.Collections.Generic.List<DSkill> _skills = new global::System.Collections.Generic.List<DSkill>();
        [global::ProtoBuf.ProtoMember(5, Name = @"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DSkill> skills
        {
            get { return _skills; }
        }

        private readonly global::System.Collections.Generic.List<DItemCD> _itemCDs = new global::System.Collections.Generic.List<DItemCD>();
        [global::ProtoBuf.ProtoMember(6, Name = @"itemCDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DItemCD> itemCDs
        {
            get { return _itemCDs; }
        }
        /// <summary>
        /// Nested message at tag 7; null means absent.
        /// </summary>
        private DChatSetting _chatSettings;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"chatSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DChatSetting chatSettings
        {
            get { return _chatSettings; }
            set { _chatSettings = value; }
        }
        public DChatSetting getChatSettings()
        {
            return _chatSettings;
        }
        public void setChatSettings(DChatSetting value)
        {
            _chatSettings = value;
        }
        /// <summary>
        /// The nullable backing lets flyTimes distinguish an absent count from an explicit 0.
        /// </summary>
        private int? _flyTimes;
        /// <summary>
        /// TwosComplement is the plain varint encoding used for protobuf int32 and int64, so a
        /// negative value always takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"flyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int flyTimes
        {
            get { return _flyTimes ?? default(int); }
            set { _flyTimes = value; }
        }
        public int getFlyTimes()
        {
            return _flyTimes ?? default(int);
        }
        public void setFlyTimes(int value)
        {
            _flyTimes = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool flyTimesSpecified
        {
            get { return _flyTimes != null; }
            set
            {
                // Follows the same state-change rule as bAutoSpecified: true on an unset field
                // stores 0, false clears it to null, and a matching state leaves the value alone.
                if (value == (_flyTimes == null))
                    _flyTimes = value ? this.flyTimes : (int?)null;
            }
        }
        private bool ShouldSerializeflyTimes() { return flyTimesSpecified; }
        private void ResetflyTimes() { flyTimesSpecified = false; }

        private DBasic _basic;
        /// <summary>
        /// Tag 12 is the wire identity of basic; tags must stay stable, because encoded data is
        /// matched to members by tag and not by name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"basic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBasic basic
        {
            get { return _basic; }
            set { _basic = value; }
        }
        public DBasic getBasic()
        {
            return _basic;
        }
        public void setBasic(DBasic value)
        {
            _basic = value;
        }

        public override int _msgid()
        {
            return (int)msgid.SCInitData;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCHumanInfoChange")]
    public class SCHumanInfoChange : Utils.msg_base
    {

        /// <summary>
        /// Carries only a nested DHuman, merged with the same create-then-merge rule as
        /// SCInitData.human; a null target human changes nothing.
        /// </summary>
        public void UpdateSCHumanInfoChange(SCHumanInfoChange target)
        {
            if (target.human != null)
            {
                if (_human == null)
                {
                    _human = new DHuman();
                }
                _human.UpdateDHuman(target.human);
            }
        }

        private DHuman _human;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"human", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DHuman human
        {
            get { return _human; }
            set { _human = value; }
        }
        public DHuman getHuman()
        {
            return _human;
        }
        public void setHuman(DHuman value)
        {
            _human = value;
        }


        public override int _msgid()
        {
            return (int)msgid.SCHumanInfoChange;
        }
    }

    /// <summary>
    /// All four fields are required, so they are plain non-nullable fields with no presence flags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCServerConfig")]
    public class SCServerConfig : Utils.msg_base
    {
        /// <summary>
        /// Copies every field unconditionally because required fields have no unset state; a target
        /// that was never assigned contributes false and 0 and overwrites the local values.
        /// </summary>
        public void UpdateSCServerConfig(SCServerConfig target)
        {
            _isClientBattle = target.isClientBattle;
            _openGM = target.openGM;
            _timeNow = target.timeNow;
            _baseTime = target.baseTime;
        }

    private bool _isClientBattle;
    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it holds the default false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isClientBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isClientBattle
    {
      get { return _isClientBattle; }
      set { _isClientBattle = value; }
    }

        public bool getIsClientBattle()
        {
            return _isClientBattle;
        }

        public void setIsClientBattle(bool value)
        {
            _isClientBattle = value;
        }

    private bool _openGM;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"openGM", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool openGM
    {
      get { return _openGM; }
      set { _openGM = value; }
    }

        public bool getOpenGM()
        {
            return _openGM;
        }

        public void setOpenGM(bool value)
        {
            _openGM = value;
        }

    private long _timeNow;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"timeNow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timeNow
    {
      get { return _timeNow; }
      set { _timeNow = value; }
    }

        public long getTimeNow()
        {
            return _timeNow;
        }

        public void setTimeNow(long value)
        {
            _timeNow = value;
        }

    private long _baseTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"baseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long baseTime
    {
      get { return _baseTime; }
      set { _baseTime = value; }
    }

        public long getBaseTime()
        {
            return _baseTime;
        }

        public void setBaseTime(long value)
        {
            _baseTime = value;
        }


        public override int _msgid()
        {
            return (int)msgid.SCServerConfig;
        }
    }

    /// <summary>
    /// Request with a required long id and a required int type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSGetPlayerInfo")]
    public class CSGetPlayerInfo : Utils.msg_base
    {
        /// <summary>
        /// Both fields are overwritten from the target with no presence check, since neither can be
        /// unset.
        /// </summary>
        public void UpdateCSGetPlayerInfo(CSGetPlayerInfo target)
        {
            _id = target.id;
            _type = target.type;
        }

    /// <summary>
    /// Being required, id is written even when it is 0.
    /// </summary>
    private long _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

        public long getId()
        {
            return _id;
        }

        public void setId(long value)
        {
            _id = value;
        }

    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

        public int getType()
        {
            return _type;
        }

        public void setType(int value)
        {
            _type = value;
        }

        public override int _msgid()
        {
            return (int)msgid.CSGetPlayerInfo;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCGetPlayerInfo")]
    public class SCGetPlayerInfo : Utils.msg_base
    {
        /// <summary>
        /// humanInfo is merged through UpdateDHumanInfo into an existing or freshly created
        /// instance; a null target value keeps the current one.
        /// </summary>
        public void UpdateSCGetPlayerInfo(SCGetPlayerInfo target)
        {
            if (target.humanInfo != null)
            {
                if (_humanInfo == null)
                {
                    _humanInfo = new DHumanInfo();
                }
                _humanInfo.UpdateDHumanInfo(target.humanInfo);
            }
        }

        private DHumanInfo _humanInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"humanInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DHumanInfo humanInfo
        {
            get { return _humanInfo; }
            set { _humanInfo = value; }
        }
        public DHumanInfo getHumanInfo()
        {
            return _humanInfo;
        }
        public void setHumanInfo(DHumanInfo value)
        {
            _humanInfo = value;
        }

        public override int _msgid()
        {
            return (int)msgid.SCGetPlayerInfo;
        }
    }

    /// <summary>
    /// Empty message; only its message id identifies it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSPing")]
    public class CSPing : Utils.msg_base
    {
        public void UpdateCSPing(CSPing target)
        {
        }

        public override int _msgid()
        {
            return (int)msgid.CSPing;
        }
    }

    /// <summary>
    /// Empty message like CSPing; only the message id tells the two apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPing")]
    public class SCPing : Utils.msg_base
    {
        public void UpdateSCPing(SCPing target)
        {
        }

        public override int _msgid()
        {
            return (int)msgid.SCPing;
        }
    }

    /// <summary>
    /// Empty message with no fields, so its Update method has nothing to merge.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSWeatherQuery")]
    public class CSWeatherQuery : Utils.msg_base
    {
        public void UpdateCSWeatherQuery(CSWeatherQuery target)
        {
        }

        public override int _msgid()
        {
            return (int)msgid.CSWeatherQuery;
        }
    }

    /// <summary>
    /// Three required int fields, all copied unconditionally on merge.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCWeatherQueryResult")]
    public class SCWeatherQueryResult : Utils.msg_base
    {
        public void UpdateSCWeatherQueryResult(SCWeatherQueryResult target)
        {
            _weather = target.weather;
            _duration = target.duration;
            _totalTime = target.totalTime;
        }

    /// <summary>
    /// Required, so a weather of 0 is still written and a merge always overwrites it.
    /// </summary>
    private int _weather;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"weather", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int weather
    {
      get { return _weather; }
      set { _weather = value; }
    }

        public int getWeather()
        {
            return _weather;
        }

        public void setWeather(int value)
        {
            _weather = value;
        }

    private int _duration;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration
    {
      get { return _duration; }
      set { _duration = value; }
    }

        public int getDuration()
        {
            return _duration;
        }

        public void setDuration(int value)
        {
            _duration = value;
        }

    private int _totalTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
    }

        public int getTotalTime()
        {
            return _totalTime;
        }

        public void setTotalTime(int value)
        {
            _totalTime = value;
        }


        public override int _msgid()
        {
            return (int)msgid.SCWeatherQueryResult;
        }
    }

    /// <summary>
    /// Same three fields, tags and merge rule as SCWeatherQueryResult; only the message id differs,
    /// so the two encode to identical payloads.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCWeatherUpdate")]
    public class SCWeatherUpdate : Utils.msg_base
    {
        public void UpdateSCWeatherUpdate(SCWeatherUpdate target)
        {
            _weather = target.weather;
            _duration = target.duration;
            _totalTime = target.totalTime;
        }

    private int _weather;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"weather", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int weather
    {
      get { return _weather; }
      set { _weather = value; }
    }

        public int getWeather()
        {
            return _weather;
        }

        public void setWeather(int value)
        {
            _weather = value;
        }

    private int _duration;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration
    {
      get { return _duration; }
      set { _duration = value; }
    }

        public int getDuration()
        {
            return _duration;
        }

        public void setDuration(int value)
        {
            _duration = value;
        }

    private int _totalTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
    }

        public int getTotalTime()
        {
            return _totalTime;
        }

        public void setTotalTime(int value)
        {
            _totalTime = value;
        }


        public override int _msgid()
        {
            return (int)msgid.SCWeatherUpdate;
        }
    }

    /// <summary>
    /// Empty message with no fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSChargeCallbackUrl")]
    public class CSChargeCallbackUrl : Utils.msg_base
    {
        public void UpdateCSChargeCallbackUrl(CSChargeCallbackUrl target)
        {
        }

        public override int _msgid()
        {
            return (int)msgid.CSChargeCallbackUrl;
        }
    }

    /// <summary>
    /// Carries one optional string, url.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCChargeCallbackUrl")]
    public class SCChargeCallbackUrl : Utils.msg_base
    {
        public void UpdateSCChargeCallbackUrl(SCChargeCallbackUrl target)
        {
            // Copies url only when the target's backing string is non-null; an explicitly set
            // empty string still counts as present and overwrites the local url.
            if (target.urlSpecified)
            {
                _url = target.url;
            }
        }

        /// <summary>
        /// null means unset, while an empty string is a present value and is serialized.
        /// </summary>
        private string _url;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string url
        {
            // Unset reads as an empty string, so only urlSpecified can tell absent from explicitly
            // empty.
            get { return _url ?? string.Empty; }
            set { _url = value; }
        }

        public string getUrl()
        {
            return _url ?? string.Empty;
        }

        /// <summary>
        /// Passing null here returns the field to unset.
        /// </summary>
        public void setUrl(string value)
        {
            _url = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool urlSpecified
        {
            get { return _url != null; }
            set
            {
                // Setting true on an unset url stores an empty string through the getter; setting
                // false clears it to null.
                if (value == (_url == null))
                    _url = value ? this.url : (string)null;
            }
        }

        /// <summary>
        /// Leaves url out of the output while it is null, but still writes an explicit empty
        /// string.
        /// </summary>
        private bool ShouldSerializeurl() { return urlSpecified; }

        private void Reseturl() { urlSpecified = false; }


        public override int _msgid()
        {
            return (int)msgid.SCChargeCallbackUrl;
        }
    }

    /// <summary>
    /// Holds an optional eventId and two string lists, key and value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCLog")]
    public class SCLog : Utils.msg_base
    {
        public void UpdateSCLog(SCLog target)
        {
            // eventId is copied only when the target has it set.
            if (target.eventIdSpecified)
            {
                _eventId = target.eventId;
            }
            // key and value are replaced independently. A target with keys but no values replaces
            // only key, so after a merge the two lists can have different lengths.
            if (target.key.Count > 0)
            {
                _key.Clear();
                for (int n = 0; n < target.key.Count; n++)
                {
                    _key.Add(target.key[n]);
                }
            }
            if (target.value.Count > 0)
            {
                _value.Clear();
                for (int n = 0; n < target.value.Count; n++)
                {
                    _value.Add(target.value[n]);
                }
            }
        }

        /// <summary>
        /// Uses the same null-versus-present convention as url: unset reads as empty, and a value
        /// set to empty still serializes.
        /// </summary>
        private string _eventId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string eventId
        {
            get { return _eventId ?? string.Empty; }
            set { _eventId = value; }
        }

        public string getEventId()
        {
            return _eventId ?? string.Empty;
        }

        public void setEventId(string value)
        {
            _eventId = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eventIdSpecified
        {
            get { return _eventId != null; }
            set
            {
                if (value == (_eventId == null))
                    _eventId = value ? this.eventId : (string)null;
            }
        }

        private bool ShouldSerializeeventId() { return eventIdSpecified; }

        private void ReseteventId() { eventIdSpecified = false; }


        /// <summary>
        /// Repeated string at tag 2; each element is written as its own entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _key = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> key
        {
            get { return _key; }
        }

        private readonly global::System.Collections.Generic.List<string> _value = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> value
        {
            get { return _value; }
        }



        public override int _msgid()
        {
            return (int)msgid.SCLog;
        }
    }

    /// <summary>
    /// Single required int code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCError")]
    public class SCError : Utils.msg_base
    {
        public void UpdateSCError(SCError target)
        {
            _code = target.code;
        }

    /// <summary>
    /// Being required, code is always written and always overwritten on merge, including a 0.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }

        public int getCode()
        {
            return _code;
        }

        public void setCode(int value)
        {
            _code = value;
        }


        public override int _msgid()
        {
            return (int)msgid.SCError;
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCHumanKick")]
    public class SCHumanKick : Utils.msg_base
    {
        /// <summary>
        /// reason is copied only when the target has it set, so merging a target without a reason
        /// keeps the earlier one.
        /// </summary>
        public void UpdateSCHumanKick(SCHumanKick target)
        {
            if (target.reasonSpecified)
            {
                _reason = target.reason;
            }
        }

        private string _reason;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string reason
        {
            get { return _reason ?? string.Empty; }
            set { _reason = value; }
        }

        public string getReason()
        {
            return _reason ?? string.Empty;
        }

        public void setReason(string value)
        {
            _reason = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reasonSpecified
        {
            get { return _reason != null; }
            set
            {
                if (value == (_reason == null))
                    _reason = value ? this.reason : (string)null;
            }
        }

        private bool ShouldSerializereason() { return reasonSpecified; }

        private void Resetreason() { reasonSpecified = false; }


        public override int _msgid()
        {
            return (int)msgid.SCHumanKick;
        }
    }

    /// <summary>
    /// Empty message with no fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSStageEnter")]
    public class CSStageEnter : Utils.msg_base
    {
        /// <summary>
        /// No fields, so merging changes nothing.
        /// </summary>
        public void UpdateCSStageEnter(CSStageEnter target)
        {
        }

        public override int _msgid()
        {
            return (int)msgid.CSStageEnter;
        }
    }

    /// <summary>
    /// Holds a list of DStageObject entries and an optional long tarHumanId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCStageEnterResult")]
    public class SCStageEnterResult : Utils.msg_base
    {
        /// <summary>
        /// obj is replaced only by a non-empty target list, and tarHumanId only when the target set
        /// it, so a target carrying neither changes nothing.
        /// </summary>
        public void UpdateSCStageEnterResult(SCStageEnterResult target)
        {
            if (target.obj.Count > 0)
            {
                _obj.Clear();
                for (int n = 0; n < target.obj.Count; n++)
                {
                    _obj.Add(target.obj[n]);
                }
            }
            if (target.tarHumanIdSpecified)
            {
                _tarHumanId = target.tarHumanId;
            }
        }

    private readonly global::System.Collections.Generic.List<DStageObject> _obj = new global::System.Collections.Generic.List<DStageObject>();
    [global::ProtoBuf.ProtoMember(1, Name = @"obj", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DStageObject> obj
    {
      get { return _obj; }
    }

    /// <summary>
    /// Absent and 0 are distinct states here; check tarHumanIdSpecified before reading a 0 as a
    /// real id.
    /// </summary>
    private long? _tarHumanId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tarHumanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tarHumanId
    {
      get { return _tarHumanId ?? default(long); }
      set { _tarHumanId = value; }
    }
    public long getTarHumanId()
    {
      return _tarHumanId ?? default(long);
    }
    public void setTarHumanId(long value)
    {
      _tarHumanId = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tarHumanIdSpecified
    {
      get { return _tarHumanId != null; }
      set
      {
        // Changes state only when asked for the opposite one: true on an unset field stores 0, and
        // false clears it to null.
        if (value == (_tarHumanId == null))
          _tarHumanId = value ? this.tarHumanId : (long?)null;
      }
    }
    /// <summary>
    /// Leaves tarHumanId out of the output while it is unset.
    /// </summary>
    private bool ShouldSerializetarHumanId() { return tarHumanIdSpecified; }
    private void ResettarHumanId() { tarHumanIdSpecified = false; }

    public override int _msgid()
    {
      return (int)msgid.SCStageEnterResult;
    }
  }

  /// <summary>
  /// Holds two repeated fields: seek as ints and produces as DProduce messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCStageEnterEnd")]
    public class SCStageEnterEnd : Utils.msg_base
    {
        public void UpdateSCStageEnterEnd(SCStageEnterEnd target)
        {
            // Each list is replaced only by a non-empty target list, independently of the other.
            if (target.seek.Count > 0)
            {
                _seek.Clear();
                for (int n = 0; n < target.seek.Count; n++)
                {
                    _seek.Add(target.seek[n]);
                }
            }
            if (target.produces.Count > 0)
            {
                _produces.Clear();
                for (int n = 0; n < target.produces.Count; n++)
                {
                    _produces.Add(target.produces[n]);
                }
            }
        }

    /// <summary>
    /// Repeated int at tag 1; protobuf-net writes it unpacked because IsPacked is not set, one
    /// tagged entry per element.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _seek = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name = @"seek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> seek
    {
      get { return _seek; }
    }

    /// <summary>
    /// Repeated DProduce messages at tag 2, each written as its own nested entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DProduce> _produces = new global::System.Collections.Generic.List<DProduce>();
    [global::ProtoBuf.ProtoMember(2, Name = @"produces", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DProduce> produces
    {
      get { return _produces; }
    }

    public override int _msgid()
    {
      return (int)msgid.SCStageEnterEnd;
    }
  }
}
