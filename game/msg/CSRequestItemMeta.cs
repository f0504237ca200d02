/*
 * Client-to-server message with one required long, itemId, sent as field 1.
 * UpdateCSRequestItemMeta simply overwrites it from another instance.
 */
using System;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;

namespace msg { 
[Serializable, ProtoContract(Name=@"CSRequestItemMeta")]
public class CSRequestItemMeta : msg_base
{
	private long _itemId;
    public CSRequestItemMeta(){}

	public void UpdateCSRequestItemMeta(CSRequestItemMeta target)
	{
		this._itemId = target._itemId;
	}
		
		/// <summary>
		/// TwosComplement is the plain varint encoding, so negative ids would take the full
		/// ten-byte form on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

        public long getItemId()
        {
            return _itemId;
        }

        public void setItemId(long value)
        {
            _itemId = value;
        }
	public override int _msgid(){ return MsgDef.CSRequestItemMeta;}
} }
