/*
 * Protobuf message holding a repeated list of DTeamRecruit in field 1, plus optional ints page and
 * pageCount in fields 2 and 3. The list is getter-only and filled in place. Each int has a
 * nullable backing field, a Specified property, and protobuf-net ShouldSerialize/Reset hooks.
 * UpdateSCTeamRecruit merges another instance into this one, treating the list and each int
 * separately.
 */
namespace msg
{
    using Utils;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="SCTeamRecruit")]
    public class SCTeamRecruit : msg_base
    {
        private int? _page;
        private int? _pageCount;
        /// <summary>
        /// Readonly and never reassigned, so a list reference obtained through recruits stays the
        /// same object across merges.
        /// </summary>
        private readonly List<DTeamRecruit> _recruits = new List<DTeamRecruit>();

        /// <summary>
        /// target must be non-null. The list and the two ints merge independently: a target with no
        /// recruits but page 3 keeps this list and sets page to 3.
        /// </summary>
        public void UpdateSCTeamRecruit(SCTeamRecruit target)
        {
            // An empty incoming list is treated as not sent, so a merge cannot empty the list.
            // Clear runs only when there are replacement entries.
            if (target.recruits.Count > 0)
            {
                this._recruits.Clear();
                for (int i = 0; i < target.recruits.Count; i++)
                {
                    // Elements are added as they are, with no per-element merge.
                    this._recruits.Add(target.recruits[i]);
                }
            }
            if (target.pageSpecified)
            {
                this._page = new int?(target.page);
            }
            if (target.pageCountSpecified)
            {
                this._pageCount = new int?(target.pageCount);
            }
        }

        /// <summary>
        /// There is no setter, so protobuf-net appends decoded entries to the existing list.
        /// </summary>
        [ProtoMember(1, Name="recruits", DataFormat=DataFormat.Default)]
        public List<DTeamRecruit> recruits
        {
            get
            {
                return this._recruits;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="page", DataFormat=DataFormat.TwosComplement)]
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
                // true on an unset page stores 0, false clears it, and true on a page already set
                // keeps its number.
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

        [ProtoMember(3, IsRequired=false, Name="pageCount", DataFormat=DataFormat.TwosComplement)]
        public int pageCount
        {
            get
            {
                return this._pageCount.GetValueOrDefault();
            }
            set
            {
                this._pageCount = new int?(value);
            }
        }

        public int getPageCount()
        {
            return this._pageCount.GetValueOrDefault();
        }

        public void setPageCount(int value)
        {
            this._pageCount = new int?(value);
        }

        [XmlIgnore, Browsable(false)]
        public bool pageCountSpecified
        {
            get
            {
                return this._pageCount.HasValue;
            }
            set
            {
                // Same toggle for pageCount: enabling an unset field stores 0, and disabling it
                // sets null.
                if (value == !this._pageCount.HasValue)
                {
                    this._pageCount = value ? new int?(this.pageCount) : null;
                }
            }
        }

        private bool ShouldSerializepageCount()
        {
            return this.pageCountSpecified;
        }

        private void ResetpageCount()
        {
            this.pageCountSpecified = false;
        }

        public override int _msgid()
        {
            return 0x1288;
        }
    }
}
