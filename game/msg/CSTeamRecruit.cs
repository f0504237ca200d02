/*
 * Protobuf message with one optional int, page, kept in a nullable field so that an unset page
 * differs from 0. The property and getPage/setPage share the field. pageSpecified reports or
 * clears presence, and the ShouldSerialize/Reset hooks let protobuf-net omit the field when it is
 * unset.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="CSTeamRecruit")]
    public class CSTeamRecruit : msg_base
    {
        /// <summary>
        /// Null until set, and the getters then return 0.
        /// </summary>
        private int? _page;

        public void UpdateCSTeamRecruit(CSTeamRecruit target)
        {
            // Copies page only when target has set it, so an unset page in target keeps the
            // current one.
            if (target.pageSpecified)
            {
                this._page = new int?(target.page);
            }
        }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative page would take ten bytes on the
        /// wire.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="page", DataFormat=DataFormat.TwosComplement)]
        public int page
        {
            get
            {
                return this._page.GetValueOrDefault();
            }
            set
            {
                this._page = new int?(value);
            }
        }

        public int getPage()
        {
            return this._page.GetValueOrDefault();
        }

        public void setPage(int value)
        {
            this._page = new int?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool pageSpecified
        {
            get
            {
                return this._page.HasValue;
            }
            set
            {
                // Only acts on a state change: true on an unset page stores 0, and false clears
                // it.
                if (value == !this._page.HasValue)
                {
                    this._page = value ? new int?(this.page) : null;
                }
            }
        }

        private bool ShouldSerializepage()
        {
            return this.pageSpecified;
        }

        private void Resetpage()
        {
            this.pageSpecified = false;
        }

        public override int _msgid()
        {
            return 0x1287;
        }
    }
}
