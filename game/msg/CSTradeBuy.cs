/*
 * Carries a client's request to buy from a trade listing: a 64-bit listing id and an integer
 * quantity, each serialized by protobuf-net as a required field.
 */
using System;


namespace msg {
	[Serializable]
	[ProtoBuf.ProtoContract( Name = "CSTradeBuy")]
	public class CSTradeBuy : Utils.msg_base {

	
		/// <summary>
		/// Field 1 is required; TwosComplement writes a plain varint, so a negative id takes ten
		/// bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "itemTradeId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long itemTradeId{
	    	get{
				return _itemTradeId;
			}
			set{
				_itemTradeId = value;
			}
		}
		
		private long _itemTradeId;
		public long getItemTradeId() {
			return _itemTradeId;
		}
		public void setItemTradeId(long value) {
			_itemTradeId = value;
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = "itemTradeNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int itemTradeNum{
	    	get{
				return _itemTradeNum;
			}
			set{
				_itemTradeNum = value;
			}
		}
		
		private int _itemTradeNum;
		public int getItemTradeNum() {
			return _itemTradeNum;
		}
		public void setItemTradeNum(int value) {
			_itemTradeNum = value;
		}
		
	
		// default constructor
	    public CSTradeBuy() {
		}
		
		/// <summary>
		/// Copies both fields from target into this instance; a null target throws
		/// NullReferenceException.
		/// </summary>
		public void UpdateCSTradeBuy(CSTradeBuy target) {
	        _itemTradeId = target.itemTradeId;
	    	_itemTradeNum = target.itemTradeNum;
		}
		
		public override int _msgid() {
			return MsgDef.CSTradeBuy;
		}
		
	}
}
