/*
 * Carries a required result code, an optional keyword, optional page and pageTotal values, and a
 * list of DItemTrade listings as one protobuf-net message. Absence is stored as null in each
 * optional field, and the getters substitute 0 or string.Empty. The xSpecified properties, with
 * their ShouldSerialize/Reset methods, report presence to protobuf-net. UpdateSCTradeSearchResult
 * merges another instance in, and _msgid gives the MsgDef id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace msg
{
    [System.Serializable]
    [ProtoContract(Name = @"SCTradeSearchResult")]
    public class SCTradeSearchResult : Utils.msg_base
    {

        private  int _result;
        /// <summary>
        /// Null marks the keyword as absent; any non-null string counts as present and is written.
        /// </summary>
        private  string _keyWord = null;
        private  int? _page = null;
        private  int? _pageTotal = null;
        private readonly List<msg.DItemTrade> _items = new List<msg.DItemTrade>();

        public SCTradeSearchResult() {
        }

        /// <summary>
        /// Copies result always, and copies keyWord, page and pageTotal only when target marks them
        /// as specified. Items are replaced by target's references only when target has at least
        /// one, so an empty list in target keeps the current listings.
        /// </summary>
        public void  UpdateSCTradeSearchResult(msg.SCTradeSearchResult target)
        {
            _result = target.result;
            if(target.keyWordSpecified)
            {
                _keyWord = target.keyWord;
            }
            if(target.pageSpecified)
            {
                _page = target.page;
            }
            if(target.pageTotalSpecified)
            {
                _pageTotal = target.pageTotal;
            }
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

        [ProtoMember(2, IsRequired = false, Name=@"keyWord", DataFormat = DataFormat.Default)]
        public string keyWord
        {
            // An absent keyword reads as string.Empty, so this getter and getKeyWord never return
            // null; use keyWordSpecified to tell when it is absent. Assigning null through the
            // setter or setKeyWord makes the keyword absent again.
            get { return _keyWord ?? string.Empty; }
            set { _keyWord = value; }

        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool keyWordSpecified 
        {
            get { return _keyWord != null; }
            set 
            {
                // Acts only on a change of state. Setting true while null stores the keyWord
                // getter's fallback, string.Empty, so the keyword becomes present but empty.
                // Setting false drops the stored string.
                if (value == (_keyWord == null))
                    _keyWord = value
                          ? keyWord
                          : (string)null;
            }
        }
        private bool ShouldSerializekeyWord() 
        {
            return keyWordSpecified;
        }
        private void ResetkeyWord() 
        {
            keyWordSpecified = false;
        }
        
        public string getKeyWord() 
        {
            return _keyWord ?? string.Empty;
        }
        
        public void setKeyWord( string value) 
        {
            _keyWord = value;
        }

        [ProtoMember(3, IsRequired = false, Name=@"page", DataFormat = DataFormat.TwosComplement)]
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
                // Follows the same transition rule as keyWordSpecified: true while absent stores
                // 0, false clears the value, and a repeated state changes nothing.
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

        [ProtoMember(4, IsRequired = false, Name=@"pageTotal", DataFormat = DataFormat.TwosComplement)]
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
        /// A repeated sub-message field under tag 5; protobuf-net adds decoded listings into the
        /// existing readonly list.
        /// </summary>
        [ProtoMember(5, Name = @"items", DataFormat = DataFormat.Default)]
        public List<msg.DItemTrade> items
        {
            get { return _items; }
        }

        // msgid

		public override int _msgid()
        {
		    // Overrides msg_base to report this message's MsgDef id.
		    return MsgDef.SCTradeSearchResult;
        }

    }
}
