/*
 * A fieldless request message whose only content is its message id, so its protobuf body is empty.
 */
using System;


namespace msg {
	[Serializable]
	[ProtoBuf.ProtoContract( Name = "CSTradeStallQuery")]
	public class CSTradeStallQuery : Utils.msg_base {

	
		// default constructor
	    public CSTradeStallQuery() {
		}
		
		public void UpdateCSTradeStallQuery(CSTradeStallQuery target) {
	        
		}
		
		public override int _msgid() {
			return MsgDef.CSTradeStallQuery;
		}
		
	}
}
