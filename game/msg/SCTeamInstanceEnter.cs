/*
 * Protobuf message with six optional fields: a nested DTeamInfo, three strings, an int and a long.
 * The int and long use nullable backing fields and the strings use null to mark absence, each with
 * a Specified property and protobuf-net ShouldSerialize/Reset hooks, while teamInfo counts as
 * present whenever it is non-null. UpdateSCTeamInstanceEnter merges another instance field by
 * field. It copies only what the other instance has set, and it merges teamInfo into the existing
 * object instead of swapping the reference. The get/set method pairs mirror the properties and
 * share their backing fields.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="SCTeamInstanceEnter")]
    public class SCTeamInstanceEnter : msg_base
    {
        /// <summary>
        /// Null when absent. It has no Specified pair, so presence is just a non-null reference.
        /// </summary>
        private DTeamInfo _teamInfo;
        /// <summary>
        /// The three string fields use null, not an empty string, to mean not set.
        /// </summary>
        private string _humanName;
        /// <summary>
        /// Nullable, so an unset value can be told apart from a 0 that was actually sent.
        /// </summary>
        private int? _instSn;
        private long? _time;
        private string _instName;
        private string _difficulty;

        /// <summary>
        /// target must be non-null. Fields unset in target keep their current values here, so
        /// merging an instance that has only time set changes time alone.
        /// </summary>
        public void UpdateSCTeamInstanceEnter(SCTeamInstanceEnter target)
        {
            if (target.teamInfo != null)
            {
                // Allocated on the first merge so that UpdateDTeamInfo has an object to merge
                // into. Later merges reuse it, so anything else holding this reference sees the
                // changes.
                if (this._teamInfo == null)
                {
                    this._teamInfo = new DTeamInfo();
                }
                this._teamInfo.UpdateDTeamInfo(target.teamInfo);
            }
            // An empty-string humanName in target counts as set and is copied, unlike a null one.
            if (target.humanNameSpecified)
            {
                this._humanName = target.humanName;
            }
            if (target.instSnSpecified)
            {
                this._instSn = new int?(target.instSn);
            }
            if (target.timeSpecified)
            {
                this._time = new long?(target.time);
            }
            if (target.instNameSpecified)
            {
                this._instName = target.instName;
            }
            if (target.difficultySpecified)
            {
                this._difficulty = target.difficulty;
            }
        }

        /// <summary>
        /// DefaultValue of null marks the absent state, and the nested message is written only when
        /// the reference is non-null.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="teamInfo", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public DTeamInfo teamInfo
        {
            get
            {
                return this._teamInfo;
            }
            set
            {
                this._teamInfo = value;
            }
        }

        public DTeamInfo getTeamInfo()
        {
            return this._teamInfo;
        }

        public void setTeamInfo(DTeamInfo value)
        {
            this._teamInfo = value;
        }

        [ProtoMember(2, IsRequired=false, Name="humanName", DataFormat=DataFormat.Default)]
        public string humanName
        {
            get
            {
                // Reads as an empty string when unset, so callers cannot tell unset from empty
                // without checking humanNameSpecified.
                return (this._humanName ?? string.Empty);
            }
            set
            {
                // Assigning null makes the field unset again.
                this._humanName = value;
            }
        }

        public string getHumanName()
        {
            return (this._humanName ?? string.Empty);
        }

        public void setHumanName(string value)
        {
            this._humanName = value;
        }

        [XmlIgnore, Browsable(false)]
        public bool humanNameSpecified
        {
            get
            {
                return (this._humanName != null);
            }
            set
            {
                // Changes state only when it differs: true on null stores an empty string, false
                // sets null, and true on an existing name leaves it as it is.
                if (value == (this._humanName == null))
                {
                    this._humanName = value ? this.humanName : null;
                }
            }
        }

        private bool ShouldSerializehumanName()
        {
            return this.humanNameSpecified;
        }

        private void ResethumanName()
        {
            this.humanNameSpecified = false;
        }

        [ProtoMember(3, IsRequired=false, Name="instSn", DataFormat=DataFormat.TwosComplement)]
        public int instSn
        {
            get
            {
                return this._instSn.GetValueOrDefault();
            }
            set
            {
                this._instSn = new int?(value);
            }
        }

        public int getInstSn()
        {
            return this._instSn.GetValueOrDefault();
        }

        public void setInstSn(int value)
        {
            this._instSn = new int?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool instSnSpecified
        {
            get
            {
                return this._instSn.HasValue;
            }
            set
            {
                // Setting true on an unset instSn stores 0, and setting false discards the current
                // number.
                if (value == !this._instSn.HasValue)
                {
                    this._instSn = value ? new int?(this.instSn) : null;
                }
            }
        }

        private bool ShouldSerializeinstSn()
        {
            return this.instSnSpecified;
        }

        private void ResetinstSn()
        {
            this.instSnSpecified = false;
        }

        /// <summary>
        /// TwosComplement encoding means a negative time is written as a ten-byte varint.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="time", DataFormat=DataFormat.TwosComplement)]
        public long time
        {
            get
            {
                return this._time.GetValueOrDefault();
            }
            set
            {
                this._time = new long?(value);
            }
        }

        public long getTime()
        {
            return this._time.GetValueOrDefault();
        }

        public void setTime(long value)
        {
            this._time = new long?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool timeSpecified
        {
            get
            {
                return this._time.HasValue;
            }
            set
            {
                if (value == !this._time.HasValue)
                {
                    // Enabling an unset time stores 0, and disabling it clears the value.
                    this._time = value ? new long?(this.time) : null;
                }
            }
        }

        private bool ShouldSerializetime()
        {
            return this.timeSpecified;
        }

        private void Resettime()
        {
            this.timeSpecified = false;
        }

        [ProtoMember(5, IsRequired=false, Name="instName", DataFormat=DataFormat.Default)]
        public string instName
        {
            get
            {
                return (this._instName ?? string.Empty);
            }
            set
            {
                this._instName = value;
            }
        }

        public string getInstName()
        {
            return (this._instName ?? string.Empty);
        }

        public void setInstName(string value)
        {
            this._instName = value;
        }

        [XmlIgnore, Browsable(false)]
        public bool instNameSpecified
        {
            get
            {
                return (this._instName != null);
            }
            set
            {
                // Uses the same null-based toggle as humanNameSpecified, so true on null stores an
                // empty string.
                if (value == (this._instName == null))
                {
                    this._instName = value ? this.instName : null;
                }
            }
        }

        private bool ShouldSerializeinstName()
        {
            return this.instNameSpecified;
        }

        private void ResetinstName()
        {
            this.instNameSpecified = false;
        }

        [ProtoMember(6, IsRequired=false, Name="difficulty", DataFormat=DataFormat.Default)]
        public string difficulty
        {
            get
            {
                return (this._difficulty ?? string.Empty);
            }
            set
            {
                this._difficulty = value;
            }
        }

        public string getDifficulty()
        {
            return (this._difficulty ?? string.Empty);
        }

        public void setDifficulty(string value)
        {
            this._difficulty = value;
        }

        [XmlIgnore, Browsable(false)]
        public bool difficultySpecified
        {
            get
            {
                return (this._difficulty != null);
            }
            set
            {
                // Turning presence on for a null difficulty stores an empty string, and turning it
                // off sets null.
                if (value == (this._difficulty == null))
                {
                    this._difficulty = value ? this.difficulty : null;
                }
            }
        }

        private bool ShouldSerializedifficulty()
        {
            return this.difficultySpecified;
        }

        private void Resetdifficulty()
        {
            this.difficultySpecified = false;
        }

        /// <summary>
        /// Fixed identifier this message reports through the msg_base override.
        /// </summary>
        public override int _msgid()
        {
            return 0x1281;
        }
    }
}
