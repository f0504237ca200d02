/*
 * Client-to-server message with one required int, redPacketId. The update method copies it over,
 * and _msgid supplies the message id.
 */
using System;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;

namespace msg { 
[Serializable, ProtoContract(Name=@"CSOpenRedPacket")]
public class CSOpenRedPacket : msg_base
{
	private int _redPacketId;
    public CSOpenRedPacket(){}

	public void UpdateCSOpenRedPacket(CSOpenRedPacket target)
	{
		this._redPacketId = target._redPacketId;
	}
		
		/// <summary>
		/// IsRequired makes the serializer write this field even when it is 0, so the receiver
		/// always gets an explicit id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"redPacketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int redPacketId
		{
			get { return _redPacketId; }
			set { _redPacketId = value; }
		}

        public int getRedPacketId()
        {
            return _redPacketId;
        }

        public void setRedPacketId(int value)
        {
            _redPacketId = value;
        }
	public override int _msgid(){ return MsgDef.CSOpenRedPacket;}
} }
