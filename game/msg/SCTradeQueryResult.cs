/*
 * Carries a required result code and sort value, optional mtype, stype, level, color, page and
 * pageTotal values, and a list of DItemTrade listings as one protobuf-net message. Its scalar
 * fields match CSTradeQuery's, but most are optional here. Each optional integer lives in a
 * nullable field where null means absent, and its property and getter report 0 when absent. Its
 * xSpecified property, with the ShouldSerialize/Reset pair, tells protobuf-net whether to write
 * it. UpdateSCTradeQueryResult merges another instance in, and _msgid returns the MsgDef id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace msg
{
    [System.Serializable]
    [ProtoContract(Name = @"SCTradeQueryResult")]
    public class SCTradeQueryResult : Utils.msg_base
    {

        /// <summary>
        /// Result and sort are plain ints that are always written. The other scalars are nullable,
        /// so an absent value can be told apart from a sent 0.
        /// </summary>
        private  int _result;
        private  int? _mtype = null;
        private  int? _stype = null;
        private  int? _level = null;
        private  int? _color = null;
        private  int _sort;
        private  int? _page = null;
        private  int? _pageTotal = null;
        /// <summary>
        /// This single list instance lives as long as the message. Because there is no setter,
        /// callers and the merge method change its contents in place.
        /// </summary>
        private readonly List<msg.DItemTrade> _items = new List<msg.DItemTrade>();

        public SCTradeQueryResult() {
        }

        /// <summary>
        /// Overwrites result and sort every time, and each optional field only when target reports
        /// it as specified, so a value absent in target never clears one present here. Example: if
        /// this has level 4 and target has no level but color 2, the result is level 4 and color 2.
        /// </summary>
        public void  UpdateSCTradeQueryResult(msg.SCTradeQueryResult target)
        {
            _result = target.result;
            if(target.mtypeSpecified)
            {
                _mtype = target.mtype;
            }
            if(target.stypeSpecified)
            {
                _stype = target.stype;
            }
            if(target.levelSpecified)
            {
                _level = target.level;
            }
            if(target.colorSpecified)
            {
                _color = target.color;
            }
            _sort = target.sort;
            if(target.pageSpecified)
            {
                _page = target.page;
            }
            if(target.pageTotalSpecified)
            {
                _pageTotal = target.pageTotal;
            }
            // An empty list in target leaves the current items as they are. A non-empty one
            // replaces them with target's element references, not copies, so later edits to a
            // DItemTrade show in both messages.
            if (target.items.Count > 0) 
            {
                _items.Clear();
                for(int i = 0, len = target.items.Count; i < len; i++)
                {
                    _items.Add(target.items[i] );
                }
            }
        }
        
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }

        }
        
        public int getResult() 
        {
            return _result;
        }
        
        public void setResult( int value) 
        {
            _result = value;
        }

        /// <summary>
        /// Reading mtype cannot reveal absence, because absent and 0 both read as 0; check
        /// mtypeSpecified first when the difference matters. Assigning any value, including 0,
        /// makes the field present.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"mtype", DataFormat = DataFormat.TwosComplement)]
        public int mtype
        {
            get { return _mtype ?? 0; }
            set { _mtype = value; }

        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool mtypeSpecified 
        {
            get { return _mtype != null; }
            set 
            {
                // Changes state only on a real transition. Setting true while null stores 0
                // through the mtype getter's fallback, setting false drops the value, and
                // repeating the current state keeps the stored number.
                if (value == (_mtype == null))
                    _mtype = value
                          ? mtype
                          : (int?)null;
            }
        }
        /// <summary>
        /// These are matched to mtype by name. ShouldSerializemtype reports presence, so an absent
        /// mtype is not written, and Resetmtype returns the field to absent. Renaming the property
        /// means renaming these as well.
        /// </summary>
        private bool ShouldSerializemtype() 
        {
            return mtypeSpecified;
        }
        private void Resetmtype() 
        {
            mtypeSpecified = false;
        }
        
        public int getMtype() 
        {
            return _mtype ?? 0;
        }
        
        public void setMtype( int value) 
        {
            _mtype = value;
        }

        [ProtoMember(3, IsRequired = false, Name=@"stype", DataFormat = DataFormat.TwosComplement)]
        public int stype
        {
            get { return _stype ?? 0; }
            set { _stype = value; }

        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool stypeSpecified 
        {
            get { return _stype != null; }
            set 
            {
                if (value == (_stype == null))
                    _stype = value
                          ? stype
                          : (int?)null;
            }
        }
        private bool ShouldSerializestype() 
        {
            return stypeSpecified;
        }
        private void Resetstype() 
        {
            stypeSpecified = false;
        }
        
        public int getStype() 
        {
            return _stype ?? 0;
        }
        
        public void setStype( int value) 
        {
            _stype = value;
        }

        [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level ?? 0; }
            set { _level = value; }

        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool levelSpecified 
        {
            get { return _level != null; }
            set 
            {
                if (value == (_level == null))
                    _level = value
                          ? level
                          : (int?)null;
            }
        }
        private bool ShouldSerializelevel() 
        {
            return levelSpecified;
        }
        private void Resetlevel() 
        {
            levelSpecified = false;
        }
        
        public int getLevel() 
        {
            return _level ?? 0;
        }
        
        public void setLevel( int value) 
        {
            _level = value;
        }

        [ProtoMember(5, IsRequired = false, Name=@"color", DataFormat = DataFormat.TwosComplement)]
        public int color
        {
            get { return _color ?? 0; }
            set { _color = value; }

        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool colorSpecified 
        {
            get { return _color != null; }
            set 
            {
                if (value == (_color == null))
                    _color = value
                          ? color
                          : (int?)null;
            }
        }
        private bool ShouldSerializecolor() 
        {
            return colorSpecified;
        }
        private void Resetcolor() 
        {
            colorSpecified = false;
        }
        
        public int getColor() 
        {
            return _color ?? 0;
        }
        
        public void setColor( int value) 
        {
            _color = value;
        }

        /// <summary>
        /// Unlike the filter fields around it, sort is required: protobuf-net writes it even when
        /// it is 0, and the merge copies it unconditionally.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name=@"sort", DataFormat = DataFormat.TwosComplement)]
        public int sort
        {
            get { return _sort; }
            set { _sort = value; }

        }
        
        public int getSort() 
        {
            return _sort;
        }
        
        public void setSort( int value) 
        {
            _sort = value;
        }

        /// <summary>
        /// Page and pageTotal follow the same nullable pattern as the filters, and setPage and
        /// setPageTotal also mark their field as present.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"page", DataFormat = DataFormat.TwosComplement)]
        public int page
        {
            get { return _page ?? 0; }
            set { _page = value; }

        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool pageSpecified 
        {
            get { return _page != null; }
            set 
            {
                if (value == (_page == null))
                    _page = value
                          ? page
                          : (int?)null;
            }
        }
        private bool ShouldSerializepage() 
        {
            return pageSpecified;
        }
        private void Resetpage() 
        {
            pageSpecified = false;
        }
        
        public int getPage() 
        {
            return _page ?? 0;
        }
        
        public void setPage( int value) 
        {
            _page = value;
        }

        [ProtoMember(8, IsRequired = false, Name=@"pageTotal", DataFormat = DataFormat.TwosComplement)]
        public int pageTotal
        {
            get { return _pageTotal ?? 0; }
            set { _pageTotal = value; }

        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool pageTotalSpecified 
        {
            get { return _pageTotal != null; }
            set 
            {
                if (value == (_pageTotal == null))
                    _pageTotal = value
                          ? pageTotal
                          : (int?)null;
            }
        }
        private bool ShouldSerializepageTotal() 
        {
            return pageTotalSpecified;
        }
        private void ResetpageTotal() 
        {
            pageTotalSpecified = false;
        }
        
        public int getPageTotal() 
        {
            return _pageTotal ?? 0;
        }
        
        public void setPageTotal( int value) 
        {
            _pageTotal = value;
        }

        /// <summary>
        /// Tag 9 is a repeated field written once per element. It has no IsRequired flag, so an
        /// empty list produces no bytes.
        /// </summary>
        [ProtoMember(9, Name = @"items", DataFormat = DataFormat.Default)]
        public List<msg.DItemTrade> items
        {
            get { return _items; }
        }

        // msgid

		public override int _msgid()
        {
		    // Overrides msg_base so this message reports its own MsgDef id.
		    return MsgDef.SCTradeQueryResult;
        }

    }
}
