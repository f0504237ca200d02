/*
 * Protobuf message with one optional int, count, kept in a nullable field so that an unset count
 * differs from 0. The property and getCount/setCount share the field. countSpecified exposes or
 * clears presence, and ShouldSerializecount and Resetcount let protobuf-net omit or reset the
 * field.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="SCTeamInviteCount")]
    public class SCTeamInviteCount : msg_base
    {
        /// <summary>
        /// Null until set, and the getters then return 0.
        /// </summary>
        private int? _count;

        public void UpdateSCTeamInviteCount(SCTeamInviteCount target)
        {
            // Copies count only when target has set it, so an unset count in target never
            // overwrites this one.
            if (target.countSpecified)
            {
                this._count = new int?(target.count);
            }
        }

        /// <summary>
        /// A negative count would be written as a ten-byte varint under TwosComplement.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="count", DataFormat=DataFormat.TwosComplement)]
        public int count
        {
            get
            {
                return this._count.GetValueOrDefault();
            }
            set
            {
                this._count = new int?(value);
            }
        }

        public int getCount()
        {
            return this._count.GetValueOrDefault();
        }

        public void setCount(int value)
        {
            this._count = new int?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool countSpecified
        {
            get
            {
                return this._count.HasValue;
            }
            set
            {
                // Acts only on a state change: true on an unset count stores 0, false clears it,
                // and true on a count already set keeps it.
                if (value == !this._count.HasValue)
                {
                    this._count = value ? new int?(this.count) : null;
                }
            }
        }

        private bool ShouldSerializecount()
        {
            return this.countSpecified;
        }

        private void Resetcount()
        {
            this.countSpecified = false;
        }

        public override int _msgid()
        {
            return 0x128e;
        }
    }
}
