/*
 * Carries a required result code, optional page and pageTotal values, and a list of DItemTrade
 * listings as one protobuf-net message. Each optional integer is a nullable field in which null
 * means absent, and its int getter reports absent as 0. Each xSpecified property, with its
 * ShouldSerialize/Reset methods, lets protobuf-net skip absent values. UpdateSCTradeQueryAllResult
 * merges another instance in, copying optional values only when they are present there.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace msg
{
    [System.Serializable]
    [ProtoContract(Name = @"SCTradeQueryAllResult")]
    public class SCTradeQueryAllResult : Utils.msg_base
    {

        private  int _result;
        private  int? _page = null;
        private  int? _pageTotal = null;
        /// <summary>
        /// The list is readonly and exposed without a setter, so deserialization and the update
        /// method fill this same list instance rather than replacing it.
        /// </summary>
        private readonly List<msg.DItemTrade> _items = new List<msg.DItemTrade>();

        public SCTradeQueryAllResult() {
        }

        /// <summary>
        /// Result is always overwritten, while page and pageTotal are copied only when target has
        /// them. Items are replaced only when target's list is non-empty. Example: if this holds 3
        /// listings and target holds 0, the 3 stay. If target holds 2, the list is cleared and
        /// receives target's 2 object references, which both messages then share.
        /// </summary>
        public void  UpdateSCTradeQueryAllResult(msg.SCTradeQueryAllResult target)
        {
            _result = target.result;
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

        [ProtoMember(2, IsRequired = false, Name=@"page", DataFormat = DataFormat.TwosComplement)]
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
                // Acts only when the requested state differs from the current one. Setting true
                // while _page is null stores the page getter's fallback, so the value becomes 0.
                // Setting false clears it to null. Setting true when 7 is stored keeps 7.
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

        [ProtoMember(3, IsRequired = false, Name=@"pageTotal", DataFormat = DataFormat.TwosComplement)]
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

        [ProtoMember(4, Name = @"items", DataFormat = DataFormat.Default)]
        public List<msg.DItemTrade> items
        {
            get { return _items; }
        }

        // msgid

		public override int _msgid()
        {
		    return MsgDef.SCTradeQueryAllResult;
        }

    }
}
