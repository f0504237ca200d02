/*
 * Defines protobuf-net message contracts for world-boss screens, achievements and a qualifying
 * entry request, each deriving from Utils.msg_base. Each optional scalar is held in a nullable
 * field, so "never set" can be told apart from 0, false or an empty string. A matching
 * XxxSpecified flag and a ShouldSerialize/Reset pair are tied to that null check, and getX/setX
 * methods mirror each property. Each UpdateXxx method merges another instance into this one:
 * optional fields only when set, required fields always, and lists only when the source list has
 * items. Top-level messages return their MsgDef id from _msgid, while DAchievement and
 * DAchievementType do not override it and travel nested inside SCAchievementEnter.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Concurrent;
using ProtoBuf;

namespace msg
{
    /// <summary>
    /// World-boss result payload: damage rank, this player's value, killer name, reward list and
    /// type, on tags 1 to 5.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SCWorldBossUI")]
    public class SCWorldBossUI : Utils.msg_base
    {
        /// <summary>
        /// Reference-typed field with no Specified flag; a null here means the rank is absent and
        /// is what the DefaultValue(null) attribute on rank describes.
        /// </summary>
        private DWBDamageRank _rank;
        /// <summary>
        /// Null means the field was never received or set, which the getter would otherwise hide by
        /// returning 0.
        /// </summary>
        private int? _self;
        private string _killer;
        private int? _type;
        /// <summary>
        /// Readonly and created once, so the list object is never swapped; deserialization and
        /// UpdateSCWorldBossUI change its contents in place, and callers holding the rewards
        /// reference see those changes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DProduce> _rewards = new global::System.Collections.Generic.List<DProduce>();


        public SCWorldBossUI() {
        }

        //首次复制全量
        public void UpdateSCWorldBossUI(SCWorldBossUI target)
        {
            // The rank is merged into the local instance rather than replacing the reference, so
            // an existing _rank object is kept; a new one is created only when this message had
            // none.
            if(target.rank != null)
            {
                if(_rank == null)
                {
                    _rank = new DWBDamageRank();
                }
                _rank.UpdateDWBDamageRank(target.rank);
            }

             // Optional fields are copied only when the source has them set. Example: if this.self
             // is 5 and target never set self, self stays 5 rather than dropping to 0.
             if(target.selfSpecified)
             {
                _self = target.self;
             }

             if(target.killerSpecified)
             {
                _killer = target.killer;
             }

            // A non-empty source list replaces all current rewards, and nothing is appended.
            // Example: 3 local rewards and 2 in target leave 2. An empty target list leaves the
            // local list untouched, so a merge cannot clear it.
            if (target.rewards.Count > 0)
            {
                this._rewards.Clear();
                for(int i = 0; i < target.rewards.Count; i++)
                {
                    this._rewards.Add(target.rewards[i]);
                }
            }

             if(target.typeSpecified)
             {
                _type = target.type;
             }
        }
        /// <summary>
        /// Tag 1; IsRequired=false together with DefaultValue(null) lets the serializer leave the
        /// field out when _rank is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
         [global::System.ComponentModel.DefaultValue(null)]
         public DWBDamageRank rank
         {
             get { return _rank;}
             set {_rank = value;}
         }


         /// <summary>
         /// Returns the field as is, so it can be null, unlike the scalar getters that fall back to
         /// a default.
         /// </summary>
         public DWBDamageRank getRank()
         {

             return _rank;}

         public void setRank(DWBDamageRank value)
         {
             _rank = value;
         }

        /// <summary>
        /// TwosComplement writes the int as a plain varint on tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"self", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int self
        {
            // An unset value reads as 0, so callers that must know whether 0 was really sent
            // should check selfSpecified first.
            get {return _self ?? default(int);}
            set {_self = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool selfSpecified
        {
            get {return _self != null;}
            // Changes state only when the flag would flip. Setting true while null stores self,
            // which is 0 at that point, so the field becomes an explicit 0. Setting false while
            // set nulls it. Setting true while set, or false while null, does nothing.
            set {if(value == (_self== null))
                    _self = value ? self : (int?)null;}
        }

         /// <summary>
         /// Same result as the self getter: 0 when unset, else the stored value.
         /// </summary>
         public int getSelf()
         {
             if (_self == null)
             {
                 return default(int);
             }
             else
             {
                 return (int) _self;
             }
         }

         /// <summary>
         /// Any write, 0 included, marks the field as set, so selfSpecified becomes true.
         /// </summary>
         public void setSelf(int value)
         {
             _self = value;
         }
        /// <summary>
        /// Follows the ShouldSerialize naming pattern, so the field is emitted only while it holds
        /// a value.
        /// </summary>
        private bool ShouldSerializeself()
        {
            return this.selfSpecified;
        }
            /// <summary>
            /// Goes through the Specified setter, which nulls the field and returns it to the unset
            /// state.
            /// </summary>
            private void Resetself()
        {
            selfSpecified = false;
        }


        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"killer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string killer
        {
            // Returns an empty string when unset; killerSpecified is the only way to tell "no
            // killer sent" from an empty name.
            get {return _killer ?? "";}
            set {_killer = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool killerSpecified
        {
            get {return _killer != null;}
            // Setting true on a null killer stores "" from the getter; setting false discards any
            // stored name.
            set {if(value == (_killer== null))
                    _killer = value ? killer : (string)null;}
        }

         public string getKiller()
         {

             return _killer ?? "";}

         public void setKiller(string value)
         {
             _killer = value;
         }
        private bool ShouldSerializekiller()
        {
            return this.killerSpecified;
        }
            private void Resetkiller()
        {
            killerSpecified = false;
        }


        /// <summary>
        /// Repeated field on tag 4 with no setter; the deserializer adds items to the existing
        /// list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public System.Collections.Generic.List<DProduce> rewards
         {
             get { return _rewards;}
         }


        /// <summary>
        /// Tag 5 comes after the list on tag 4; tag numbers, not member order, identify fields on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get {return _type ?? default(int);}
            set {_type = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get {return _type != null;}
            set {if(value == (_type== null))
                    _type = value ? type : (int?)null;}
        }

         public int getType()
         {
             if (_type == null)
             {
                 return default(int);
             }
             else
             {
                 return (int) _type;
             }
         }

         public void setType(int value)
         {
             _type = value;
         }
        private bool ShouldSerializetype()
        {
            return this.typeSpecified;
        }
            private void Resettype()
        {
            typeSpecified = false;
        }


        /// <summary>
        /// Returns the MsgDef constant that identifies this message type.
        /// </summary>
        public override int _msgid() { return MsgDef.SCWorldBossUI; }
    }

    /// <summary>
    /// World-boss entry screen data: open time text, level, rewards and type, on tags 1 to 4.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SCWorldBossEnterUI")]
    public class SCWorldBossEnterUI : Utils.msg_base
    {
        /// <summary>
        /// Null means unset; the openTime getter turns that into an empty string.
        /// </summary>
        private string _openTime;
        private int? _level;
        private int? _type;
        /// <summary>
        /// Readonly list, filled in place by deserialization and by UpdateSCWorldBossEnterUI.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DProduce> _rewards = new global::System.Collections.Generic.List<DProduce>();


        public SCWorldBossEnterUI() {
        }

        //首次复制全量
        public void UpdateSCWorldBossEnterUI(SCWorldBossEnterUI target)
        {
             // Each optional field is taken from target only when target has it set; otherwise the
             // local value stays.
             if(target.openTimeSpecified)
             {
                _openTime = target.openTime;
             }

             if(target.levelSpecified)
             {
                _level = target.level;
             }

            // Rewards are replaced wholesale only when the source list has items; an empty source
            // list keeps the current contents.
            if (target.rewards.Count > 0)
            {
                this._rewards.Clear();
                for(int i = 0; i < target.rewards.Count; i++)
                {
                    this._rewards.Add(target.rewards[i]);
                }
            }

             if(target.typeSpecified)
             {
                _type = target.type;
             }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"openTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string openTime
        {
            // An empty string here may mean either unset or an explicitly empty time;
            // openTimeSpecified tells them apart.
            get {return _openTime ?? "";}
            set {_openTime = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool openTimeSpecified
        {
            get {return _openTime != null;}
            // Setting true on an unset field stores "", and setting false drops any stored text;
            // other combinations do nothing.
            set {if(value == (_openTime== null))
                    _openTime = value ? openTime : (string)null;}
        }

         public string getOpenTime()
         {

             return _openTime ?? "";}

         public void setOpenTime(string value)
         {
             _openTime = value;
         }
        private bool ShouldSerializeopenTime()
        {
            return this.openTimeSpecified;
        }
            private void ResetopenTime()
        {
            openTimeSpecified = false;
        }


        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            // Reads 0 when the level was never set.
            get {return _level ?? default(int);}
            set {_level = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified
        {
            get {return _level != null;}
            // Same flip rule as the other Specified setters: true on null stores 0, false on a
            // value nulls it.
            set {if(value == (_level== null))
                    _level = value ? level : (int?)null;}
        }

         public int getLevel()
         {
             if (_level == null)
             {
                 return default(int);
             }
             else
             {
                 return (int) _level;
             }
         }

         /// <summary>
         /// Writing any level, 0 included, marks it as specified.
         /// </summary>
         public void setLevel(int value)
         {
             _level = value;
         }
        private bool ShouldSerializelevel()
        {
            return this.levelSpecified;
        }
            private void Resetlevel()
        {
            levelSpecified = false;
        }


        /// <summary>
        /// Repeated rewards on tag 3 with no setter; items are added to the readonly list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public System.Collections.Generic.List<DProduce> rewards
         {
             get { return _rewards;}
         }


        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get {return _type ?? default(int);}
            set {_type = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get {return _type != null;}
            // Setting true while unset stores 0 as an explicit type; setting false clears it.
            set {if(value == (_type== null))
                    _type = value ? type : (int?)null;}
        }

         public int getType()
         {
             if (_type == null)
             {
                 return default(int);
             }
             else
             {
                 return (int) _type;
             }
         }

         public void setType(int value)
         {
             _type = value;
         }
        private bool ShouldSerializetype()
        {
            return this.typeSpecified;
        }
            private void Resettype()
        {
            typeSpecified = false;
        }


        /// <summary>
        /// Returns the MsgDef id for this message.
        /// </summary>
        public override int _msgid() { return MsgDef.SCWorldBossEnterUI; }
    }

    /// <summary>
    /// Icon visibility message carrying one optional flag.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SCWorldBossIconUI")]
    public class SCWorldBossIconUI : Utils.msg_base
    {
        /// <summary>
        /// Three states: null for not sent, false, or true.
        /// </summary>
        private bool? _show;


        public SCWorldBossIconUI() {
        }

        //首次复制全量
        public void UpdateSCWorldBossIconUI(SCWorldBossIconUI target)
        {
             // An unset show in target leaves the local value unchanged, whether that value is
             // true, false or unset.
             if(target.showSpecified)
             {
                _show = target.show;
             }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"show", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool show
        {
            // Unset and explicit false both read as false; use showSpecified to separate them.
            get {return _show ?? default(bool);}
            set {_show = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool showSpecified
        {
            get {return _show != null;}
            // Setting true on an unset flag stores false as an explicit value, and setting false
            // removes it.
            set {if(value == (_show== null))
                    _show = value ? show : (bool?)null;}
        }

         public bool getShow()
         {
             if (_show == null)
             {
                 return default(bool);
             }
             else
             {
                 return (bool) _show;
             }
         }

         public void setShow(bool value)
         {
             _show = value;
         }
        /// <summary>
        /// The flag is written only when it holds a value, so an explicit false is still sent.
        /// </summary>
        private bool ShouldSerializeshow()
        {
            return this.showSpecified;
        }
            private void Resetshow()
        {
            showSpecified = false;
        }


        /// <summary>
        /// Returns the MsgDef id for this message.
        /// </summary>
        public override int _msgid() { return MsgDef.SCWorldBossIconUI; }
    }

    /// <summary>
    /// Field-less message; its type id alone carries the meaning, and its merge method has nothing
    /// to copy.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SCWorldBossLeave")]
    public class SCWorldBossLeave : Utils.msg_base
    {

        public SCWorldBossLeave() {
        }

        //首次复制全量
        public void UpdateSCWorldBossLeave(SCWorldBossLeave target)
        {
        }

        /// <summary>
        /// Returns the MsgDef id; this is all that separates it from other empty messages such as
        /// CSWorldBossLeave.
        /// </summary>
        public override int _msgid() { return MsgDef.SCWorldBossLeave; }
    }

    /// <summary>
    /// Field-less message identified only by its MsgDef id.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"CSWorldBossLeave")]
    public class CSWorldBossLeave : Utils.msg_base
    {

        public CSWorldBossLeave() {
        }

        //首次复制全量
        public void UpdateCSWorldBossLeave(CSWorldBossLeave target)
        {
        }

        public override int _msgid() { return MsgDef.CSWorldBossLeave; }
    }

    /// <summary>
    /// One achievement entry used inside DAchievementType; it does not override _msgid. id and
    /// state are required, current_count and max are optional, and rewards is repeated.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"DAchievement")]
    public class DAchievement : Utils.msg_base
    {
        /// <summary>
        /// Required fields use plain ints, so 0 cannot be told apart from a value that was never
        /// set.
        /// </summary>
        private int _id;
        private int _state;
        private int? _current_count;
        private int? _max;
        private readonly global::System.Collections.Generic.List<DProduce> _rewards = new global::System.Collections.Generic.List<DProduce>();


        public DAchievement() {
        }

        //首次复制全量
        public void UpdateDAchievement(DAchievement target)
        {
            // Required fields are copied every time, even when the source holds 0, unlike the
            // optional ones below.
            _id = target.id;

            _state = target.state;

             if(target.current_countSpecified)
             {
                _current_count = target.current_count;
             }

             if(target.maxSpecified)
             {
                _max = target.max;
             }

            // The reward list is replaced only when the source has items; an empty source list
            // keeps the current rewards.
            if (target.rewards.Count > 0)
            {
                this._rewards.Clear();
                for(int i = 0; i < target.rewards.Count; i++)
                {
                    this._rewards.Add(target.rewards[i]);
                }
            }
        }
        /// <summary>
        /// IsRequired=true makes the serializer write the field even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int id
         {
             get { return _id;}
             set {_id = value;}
         }


         public int getId()
         {

             return _id;}

         public void setId(int value)
         {
             _id = value;
         }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int state
         {
             get { return _state;}
             set {_state = value;}
         }


         public int getState()
         {

             return _state;}

         public void setState(int value)
         {
             _state = value;
         }

        /// <summary>
        /// Optional progress count on tag 3; reads as 0 when unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"current_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int current_count
        {
            get {return _current_count ?? default(int);}
            set {_current_count = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool current_countSpecified
        {
            get {return _current_count != null;}
            // Setting true on an unset count stores 0; setting false clears it.
            set {if(value == (_current_count== null))
                    _current_count = value ? current_count : (int?)null;}
        }

         public int getCurrent_count()
         {
             if (_current_count == null)
             {
                 return default(int);
             }
             else
             {
                 return (int) _current_count;
             }
         }

         /// <summary>
         /// Writing any count, 0 included, makes current_countSpecified true.
         /// </summary>
         public void setCurrent_count(int value)
         {
             _current_count = value;
         }
        private bool ShouldSerializecurrent_count()
        {
            return this.current_countSpecified;
        }
            private void Resetcurrent_count()
        {
            current_countSpecified = false;
        }


        /// <summary>
        /// Optional upper bound on tag 4; reads as 0 when unset, so callers dividing by it should
        /// check maxSpecified or guard against 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int max
        {
            get {return _max ?? default(int);}
            set {_max = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool maxSpecified
        {
            get {return _max != null;}
            // Same flip rule: true while unset stores 0, false while set nulls the field.
            set {if(value == (_max== null))
                    _max = value ? max : (int?)null;}
        }

         public int getMax()
         {
             if (_max == null)
             {
                 return default(int);
             }
             else
             {
                 return (int) _max;
             }
         }

         public void setMax(int value)
         {
             _max = value;
         }
        private bool ShouldSerializemax()
        {
            return this.maxSpecified;
        }
            private void Resetmax()
        {
            maxSpecified = false;
        }


        /// <summary>
        /// Repeated reward list on tag 5; it has no setter, so items are added to the readonly
        /// list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public System.Collections.Generic.List<DProduce> rewards
         {
             get { return _rewards;}
         }

    }

    /// <summary>
    /// Groups achievements under a required type with an optional count. Its tags are 1, 3 and 5,
    /// and it does not override _msgid.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"DAchievementType")]
    public class DAchievementType : Utils.msg_base
    {
        /// <summary>
        /// Plain int because the field is required; 0 is a valid stored value.
        /// </summary>
        private int _type;
        private int? _count;
        private readonly global::System.Collections.Generic.List<DAchievement> _achievements = new global::System.Collections.Generic.List<DAchievement>();


        public DAchievementType() {
        }

        //首次复制全量
        public void UpdateDAchievementType(DAchievementType target)
        {
            // The required type is always overwritten, even with 0.
            _type = target.type;

             if(target.countSpecified)
             {
                _count = target.count;
             }

            // A non-empty source list replaces the local list, and the DAchievement objects added
            // are the same instances held by target, so later edits to an item show in both
            // messages.
            if (target.achievements.Count > 0)
            {
                this._achievements.Clear();
                for(int i = 0; i < target.achievements.Count; i++)
                {
                    this._achievements.Add(target.achievements[i]);
                }
            }
        }
        /// <summary>
        /// Required tag 1; written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int type
         {
             get { return _type;}
             set {_type = value;}
         }


         public int getType()
         {

             return _type;}

         public void setType(int value)
         {
             _type = value;
         }

        /// <summary>
        /// Tag 3; tag 2 is not used by this contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get {return _count ?? default(int);}
            set {_count = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool countSpecified
        {
            get {return _count != null;}
            // Setting true on an unset count stores 0; setting false clears it.
            set {if(value == (_count== null))
                    _count = value ? count : (int?)null;}
        }

         public int getCount()
         {
             if (_count == null)
             {
                 return default(int);
             }
             else
             {
                 return (int) _count;
             }
         }

         public void setCount(int value)
         {
             _count = value;
         }
        private bool ShouldSerializecount()
        {
            return this.countSpecified;
        }
            private void Resetcount()
        {
            countSpecified = false;
        }


        /// <summary>
        /// Repeated nested achievements on tag 5, filled in place with no setter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"achievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public System.Collections.Generic.List<DAchievement> achievements
         {
             get { return _achievements;}
         }

    }

    /// <summary>
    /// Field-less request identified only by its MsgDef id.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"CSAchievementEnter")]
    public class CSAchievementEnter : Utils.msg_base
    {

        public CSAchievementEnter() {
        }

        //首次复制全量
        public void UpdateCSAchievementEnter(CSAchievementEnter target)
        {
        }

        public override int _msgid() { return MsgDef.CSAchievementEnter; }
    }

    /// <summary>
    /// Achievement screen reply: optional point total, finished ids, achievement groups and box
    /// ids, on tags 1, 2, 3 and 5.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SCAchievementEnter")]
    public class SCAchievementEnter : Utils.msg_base
    {
        /// <summary>
        /// Held as a nullable long so an unset total can be told from 0.
        /// </summary>
        private long? _current_point;
        /// <summary>
        /// Readonly int list filled in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _finishs = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Holds DAchievementType references; the merge below copies references, not new objects.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DAchievementType> _types = new global::System.Collections.Generic.List<DAchievementType>();
        /// <summary>
        /// Readonly int list on tag 5.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _boxes = new global::System.Collections.Generic.List<int>();


        public SCAchievementEnter() {
        }

        //首次复制全量
        public void UpdateSCAchievementEnter(SCAchievementEnter target)
        {
             // Taken from target only when target has a point total set.
             if(target.current_pointSpecified)
             {
                _current_point = target.current_point;
             }

            // Each of the three lists is handled on its own: a list empty in target keeps its old
            // contents while the non-empty ones are replaced.
            if (target.finishs.Count > 0)
            {
                this._finishs.Clear();
                for(int i = 0; i < target.finishs.Count; i++)
                {
                    this._finishs.Add(target.finishs[i]);
                }
            }

            // Replacing types puts target's own DAchievementType objects into this list, so the
            // two messages share those groups.
            if (target.types.Count > 0)
            {
                this._types.Clear();
                for(int i = 0; i < target.types.Count; i++)
                {
                    this._types.Add(target.types[i]);
                }
            }

            if (target.boxes.Count > 0)
            {
                this._boxes.Clear();
                for(int i = 0; i < target.boxes.Count; i++)
                {
                    this._boxes.Add(target.boxes[i]);
                }
            }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"current_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long current_point
        {
            // Reads 0 when unset; check current_pointSpecified to tell that apart from a real 0
            // total.
            get {return _current_point ?? default(long);}
            set {_current_point = value;}
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool current_pointSpecified
        {
            get {return _current_point != null;}
            // Setting true on an unset total stores 0; setting false clears it.
            set {if(value == (_current_point== null))
                    _current_point = value ? current_point : (long?)null;}
        }

         public long getCurrent_point()
         {
             if (_current_point == null)
             {
                 return default(long);
             }
             else
             {
                 return (long) _current_point;
             }
         }

         public void setCurrent_point(long value)
         {
             _current_point = value;
         }
        private bool ShouldSerializecurrent_point()
        {
            return this.current_pointSpecified;
        }
            private void Resetcurrent_point()
        {
            current_pointSpecified = false;
        }


        /// <summary>
        /// Repeated int ids on tag 2, each written as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"finishs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public System.Collections.Generic.List<int> finishs
         {
             get { return _finishs;}
         }


        [global::ProtoBuf.ProtoMember(3, Name=@"types", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public System.Collections.Generic.List<DAchievementType> types
         {
             get { return _types;}
         }


        /// <summary>
        /// Tag 5; tag 4 is not used by this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"boxes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public System.Collections.Generic.List<int> boxes
         {
             get { return _boxes;}
         }


        /// <summary>
        /// Returns the MsgDef id for this reply.
        /// </summary>
        public override int _msgid() { return MsgDef.SCAchievementEnter; }
    }

    /// <summary>
    /// Request carrying one required sn value.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"CSAchievementReward")]
    public class CSAchievementReward : Utils.msg_base
    {
        /// <summary>
        /// Plain int because the field is required; 0 is sent as a real value.
        /// </summary>
        private int _sn;


        public CSAchievementReward() {
        }

        //首次复制全量
        public void UpdateCSAchievementReward(CSAchievementReward target)
        {
            // Always copied, 0 included.
            _sn = target.sn;
        }
        /// <summary>
        /// IsRequired=true makes the serializer write sn even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int sn
         {
             get { return _sn;}
             set {_sn = value;}
         }


         public int getSn()
         {

             return _sn;}

         public void setSn(int value)
         {
             _sn = value;
         }

        /// <summary>
        /// Returns the MsgDef id for this request.
        /// </summary>
        public override int _msgid() { return MsgDef.CSAchievementReward; }
    }

    /// <summary>
    /// Same shape as CSAchievementReward; only the MsgDef id returned by _msgid tells the two
    /// requests apart.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"CSAchievementBox")]
    public class CSAchievementBox : Utils.msg_base
    {
        private int _sn;


        public CSAchievementBox() {
        }

        //首次复制全量
        public void UpdateCSAchievementBox(CSAchievementBox target)
        {
            // Always copied, 0 included.
            _sn = target.sn;
        }
        /// <summary>
        /// IsRequired=true makes the serializer write sn even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int sn
         {
             get { return _sn;}
             set {_sn = value;}
         }


         public int getSn()
         {

             return _sn;}

         public void setSn(int value)
         {
             _sn = value;
         }

        /// <summary>
        /// Returns the MsgDef id for this request.
        /// </summary>
        public override int _msgid() { return MsgDef.CSAchievementBox; }
    }

    /// <summary>
    /// Field-less request identified only by its MsgDef id.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"CSQualifyingEnter")]
    public class CSQualifyingEnter : Utils.msg_base
    {

        public CSQualifyingEnter() {
        }

        //首次复制全量
        public void UpdateCSQualifyingEnter(CSQualifyingEnter target)
        {
        }

        /// <summary>
        /// Returns the MsgDef id for this request.
        /// </summary>
        public override int _msgid() { return MsgDef.CSQualifyingEnter; }
    }
}
