/*
 * Protobuf message with one optional bool, autoJoin, kept in a nullable field so that "not sent"
 * differs from false. The property and the getAutoJoin/setAutoJoin pair share that field.
 * autoJoinSpecified reports or clears presence, and the ShouldSerialize/Reset hooks let
 * protobuf-net omit the field and reset it.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="CSTeamAutoJoin")]
    public class CSTeamAutoJoin : msg_base
    {
        /// <summary>
        /// Null until a value is assigned, and the getters read false in that state.
        /// </summary>
        private bool? _autoJoin;

        public void UpdateCSTeamAutoJoin(CSTeamAutoJoin target)
        {
            // Copies autoJoin only when target has it set, so merging an instance that is
            // otherwise empty leaves this value unchanged.
            if (target.autoJoinSpecified)
            {
                this._autoJoin = new bool?(target.autoJoin);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="autoJoin", DataFormat=DataFormat.Default)]
        public bool autoJoin
        {
            get
            {
                return this._autoJoin.GetValueOrDefault();
            }
            set
            {
                this._autoJoin = new bool?(value);
            }
        }

        public bool getAutoJoin()
        {
            return this._autoJoin.GetValueOrDefault();
        }

        public void setAutoJoin(bool value)
        {
            this._autoJoin = new bool?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool autoJoinSpecified
        {
            get
            {
                return this._autoJoin.HasValue;
            }
            set
            {
                // Changes nothing unless the state flips: true on an unset field stores false, and
                // false clears the field back to null.
                if (value == !this._autoJoin.HasValue)
                {
                    this._autoJoin = value ? new bool?(this.autoJoin) : null;
                }
            }
        }

        private bool ShouldSerializeautoJoin()
        {
            return this.autoJoinSpecified;
        }

        private void ResetautoJoin()
        {
            this.autoJoinSpecified = false;
        }

        public override int _msgid()
        {
            return 0x128b;
        }
    }
}
