/*
 * Protobuf message with an optional long humanId in field 1 and an optional bool result in field
 * 2. Each is kept in a nullable field so that absence differs from 0 or false. The Specified
 * properties expose and clear presence, and the ShouldSerialize hooks let protobuf-net leave unset
 * fields out. UpdateSCTeamMemberInstance merges another instance one field at a time, and the
 * get/set methods share the properties' backing fields.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="SCTeamMemberInstance")]
    public class SCTeamMemberInstance : msg_base
    {
        /// <summary>
        /// Null until set, and the getters then return 0.
        /// </summary>
        private long? _humanId;
        /// <summary>
        /// Null until set, and the getters then return false.
        /// </summary>
        private bool? _result;

        /// <summary>
        /// target must be non-null. Each field is copied only when it is set in target, so a target
        /// carrying result alone leaves humanId unchanged.
        /// </summary>
        public void UpdateSCTeamMemberInstance(SCTeamMemberInstance target)
        {
            if (target.humanIdSpecified)
            {
                this._humanId = new long?(target.humanId);
            }
            if (target.resultSpecified)
            {
                this._result = new bool?(target.result);
            }
        }

        /// <summary>
        /// TwosComplement writes a negative humanId as a ten-byte varint.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="humanId", DataFormat=DataFormat.TwosComplement)]
        public long humanId
        {
            get
            {
                return this._humanId.GetValueOrDefault();
            }
            set
            {
                this._humanId = new long?(value);
            }
        }

        public long getHumanId()
        {
            return this._humanId.GetValueOrDefault();
        }

        public void setHumanId(long value)
        {
            this._humanId = new long?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool humanIdSpecified
        {
            get
            {
                return this._humanId.HasValue;
            }
            set
            {
                // Toggles only on a change: true on an unset humanId stores 0, and false clears
                // it.
                if (value == !this._humanId.HasValue)
                {
                    this._humanId = value ? new long?(this.humanId) : null;
                }
            }
        }

        private bool ShouldSerializehumanId()
        {
            return this.humanIdSpecified;
        }

        private void ResethumanId()
        {
            this.humanIdSpecified = false;
        }

        [ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.Default)]
        public bool result
        {
            get
            {
                return this._result.GetValueOrDefault();
            }
            set
            {
                this._result = new bool?(value);
            }
        }

        public bool getResult()
        {
            return this._result.GetValueOrDefault();
        }

        public void setResult(bool value)
        {
            this._result = new bool?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool resultSpecified
        {
            get
            {
                return this._result.HasValue;
            }
            set
            {
                // Enabling an unset result stores false, and disabling it drops the value.
                if (value == !this._result.HasValue)
                {
                    this._result = value ? new bool?(this.result) : null;
                }
            }
        }

        private bool ShouldSerializeresult()
        {
            return this.resultSpecified;
        }

        private void Resetresult()
        {
            this.resultSpecified = false;
        }

        public override int _msgid()
        {
            return 0x1283;
        }
    }
}
