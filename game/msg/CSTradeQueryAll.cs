/*
 * Carries a single required page number as a protobuf-net message; UpdateCSTradeQueryAll copies it
 * from another instance and _msgid returns its MsgDef id.
 */
using System;
using ProtoBuf;

namespace msg
{
    [System.Serializable]
    [ProtoContract(Name = @"CSTradeQueryAll")]
    public class CSTradeQueryAll : Utils.msg_base
    {

        private  int _page;


        public CSTradeQueryAll() {
        }
        public void  UpdateCSTradeQueryAll(msg.CSTradeQueryAll target)
        {
            _page = target.page;
        }
        
        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 even when the page is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = DataFormat.TwosComplement)]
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
		    return MsgDef.CSTradeQueryAll;
        }

    }
}
