/*
 * Protobuf-net message with one optional nested DProduce at tag 1, kept as a plain reference that
 * is null when absent, plus a merge method and the MsgDef id.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCInstCard")]
	public class SCInstCard : Utils.msg_base
	{
		public SCInstCard(){}
		
		
		
		
		
		
		private DProduce _item;
		
		
		
		public void UpdateSCInstCard(SCInstCard target)
		{
			if(target.item != null)
			{
				// A missing item is created first, so the merge fills a new instance rather than
				// adopting target's object. An existing item is updated in place.
				if(this._item == null)
					this._item = new DProduce();
				this._item.UpdateDProduce(target.item);
			}
				
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DProduce item
		{
			get { return _item; }
			set { _item = value; }
		}
		public DProduce getItem()
		{
			return _item;
		}
		public void setItem(DProduce value)
		{
			_item = value;
		}
		
		
		
		public override int _msgid()
		{
			return MsgDef.SCInstCard;
		}
	}
	
}
