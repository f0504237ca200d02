/*
 * Carries the server's reply to a buy request: a required integer result code and an optional
 * traded item, serialized by protobuf-net, with Update merging another reply into this one.
 */
using System;


namespace msg {
	[Serializable]
	[ProtoBuf.ProtoContract( Name = "SCTradeBuyResult")]
	public class SCTradeBuyResult : Utils.msg_base {

	
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int result{
	    	get{
				return _result;
			}
			set{
				_result = value;
			}
		}
		
		private int _result;
		public int getResult() {
			return _result;
		}
		public void setResult(int value) {
			_result = value;
		}
		
		/// <summary>
		/// Optional field 2; a null item is left out of the encoded message.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "item", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DItemTrade item{
	    	get{
				return _item;
			}
			set{
				_item = value;
			}
		}
		
		private DItemTrade _item;
		public DItemTrade getItem() {
			return _item;
		}
		public void setItem(DItemTrade value) {
			_item = value;
		}
		
	
		// default constructor
	    public SCTradeBuyResult() {
		}
		
		public void UpdateSCTradeBuyResult(SCTradeBuyResult target) {
	        _result = target.result;
	    	
	    	// A null target item keeps the current _item rather than clearing it; otherwise an
	    	// existing instance is reused and updated in place.
	    	if(target.item != null){
				if(_item == null){
					_item = new DItemTrade();
				}
				_item.UpdateDItemTrade(target.item);
			}
		}
		
		public override int _msgid() {
			return MsgDef.SCTradeBuyResult;
		}
		
	}
}
