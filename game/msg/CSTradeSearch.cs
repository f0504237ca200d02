/*
 * Carries a keyword string and a page number as a protobuf-net message; UpdateCSTradeSearch copies
 * both from another instance and _msgid returns its MsgDef id.
 */
using System;
using ProtoBuf;

namespace msg
{
    [System.Serializable]
    [ProtoContract(Name = @"CSTradeSearch")]
    public class CSTradeSearch : Utils.msg_base
    {

        private  string _keyWord;
        private  int _page;


        public CSTradeSearch() {
        }
        /// <summary>
        /// Copies the keyword reference and the page unconditionally, so a null keyword on target
        /// becomes null here.
        /// </summary>
        public void  UpdateCSTradeSearch(msg.CSTradeSearch target)
        {
            _keyWord = target.keyWord;
            _page = target.page;
        }
        
        /// <summary>
        /// Unlike the result messages, this keyword has no null fallback: the getter returns the
        /// field as stored, null included.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"keyWord", DataFormat = DataFormat.Default)]
        public string keyWord
        {
            get { return _keyWord; }
            set { _keyWord = value; }

        }
        
        public string getKeyWord() 
        {
            return _keyWord;
        }
        
        public void setKeyWord( string value) 
        {
            _keyWord = value;
        }

        [ProtoMember(2, IsRequired = true, Name=@"page", DataFormat = DataFormat.TwosComplement)]
        public int page
        {
            get { return _page; }
            set { _page = value; }

        }
        
        public int getPage() 
        {
            return _page;
        }
        
        public void setPage( int value) 
        {
            _page = value;
        }

        // msgid

		public override int _msgid()
        {
		    return MsgDef.CSTradeSearch;
        }

    }
}
