/*
 * Client-to-server request with no fields. Only the id from _msgid carries meaning, so the merge
 * method has nothing to copy.
 */
using System;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;

namespace msg { 
[Serializable, ProtoContract(Name=@"CSGetChatHistory")]
public class CSGetChatHistory : msg_base
{
    public CSGetChatHistory(){}

	public void UpdateCSGetChatHistory(CSGetChatHistory target)
	{
	}
	public override int _msgid(){ return MsgDef.CSGetChatHistory;}
} }
