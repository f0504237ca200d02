/*
 * Protobuf message with one optional long, teamId, whose presence is tracked by a nullable backing
 * field. The property and getTeamId/setTeamId read and write that same field. teamIdSpecified
 * exposes or clears presence, and ShouldSerializeteamId lets protobuf-net leave the field out when
 * it is unset.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="CSRefuseInvite")]
    public class CSRefuseInvite : msg_base
    {
        /// <summary>
        /// Null means not set, and the getters then report 0.
        /// </summary>
        private long? _teamId;

        public void UpdateCSRefuseInvite(CSRefuseInvite target)
        {
            // Only a value that is set gets copied, so an unset teamId in target never wipes this
            // one.
            if (target.teamIdSpecified)
            {
                this._teamId = new long?(target.teamId);
            }
        }

        [ProtoMember(1, IsRequired=false, Name="teamId", DataFormat=DataFormat.TwosComplement)]
        public long teamId
        {
            get
            {
                return this._teamId.GetValueOrDefault();
            }
            set
            {
                this._teamId = new long?(value);
            }
        }

        public long getTeamId()
        {
            return this._teamId.GetValueOrDefault();
        }

        public void setTeamId(long value)
        {
            this._teamId = new long?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool teamIdSpecified
        {
            get
            {
                return this._teamId.HasValue;
            }
            set
            {
                // Acts only when the requested state differs from the current one: true on an
                // unset field stores 0, false drops the value, and true on a field already set
                // keeps its number.
                if (value == !this._teamId.HasValue)
                {
                    this._teamId = value ? new long?(this.teamId) : null;
                }
            }
        }

        private bool ShouldSerializeteamId()
        {
            return this.teamIdSpecified;
        }

        private void ResetteamId()
        {
            this.teamIdSpecified = false;
        }

        public override int _msgid()
        {
            return 0x127f;
        }
    }
}
