/*
 * Server-to-client batch that carries a repeated list of SCChat messages as field 1. Its merge
 * swaps in the source's list contents when the source is non-empty.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;

namespace msg { 
[Serializable, ProtoContract(Name=@"SCChatPack")]
public class SCChatPack : msg_base
{
	private readonly List<SCChat> _chatMsg = new List<SCChat>();
    public SCChatPack(){}

	public void UpdateSCChatPack(SCChatPack target)
	{
		if(target.chatMsg.Count > 0)
		{
			this._chatMsg.Clear();
			for (int loop = 0; loop < target.chatMsg.Count; loop++)
			{
				// This adds the same SCChat references, not copies, so both packs share those
				// message objects afterwards.
				this._chatMsg.Add(target.chatMsg[loop]);
			}
		}
	}
		
		[global::ProtoBuf.ProtoMember(1, Name=@"chatMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SCChat> chatMsg
		{
			get { return _chatMsg; }
		}
	public override int _msgid(){ return MsgDef.SCChatPack;}
} }
