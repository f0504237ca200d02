/*
 * Client-to-server request with no fields. Its meaning rests entirely on the id from _msgid, and
 * its update method does nothing.
 */
using System;
using System.Xml.Serialization;
using Utils;
using ProtoBuf;
using s = ProtoBuf.Serializer;

namespace msg { 
[Serializable, ProtoContract(Name=@"CSGetWorldChatBuffer")]
public class CSGetWorldChatBuffer : msg_base
{
    public CSGetWorldChatBuffer(){}

	public void UpdateCSGetWorldChatBuffer(CSGetWorldChatBuffer target)
	{
	}
	public override int _msgid(){ return MsgDef.CSGetWorldChatBuffer;}
} }
