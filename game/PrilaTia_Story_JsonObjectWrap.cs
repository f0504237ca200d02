/*
 * Registers PrilaTia.Story.JsonObject with Lua as a System.Object subclass, exposing only string
 * conversion.
 */
using System;
using LuaInterface;

public class PrilaTia_Story_JsonObjectWrap
{
	static LuaCSFunction toStringDelegate;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PrilaTia.Story.JsonObject), typeof(System.Object), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
