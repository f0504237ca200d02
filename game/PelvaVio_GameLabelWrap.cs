/*
 * Registers PelvaVio.GameLabel with Lua under its GameTextComponent base, exposing only a
 * parameterless New and __tostring, so scripts can create labels and use the inherited members.
 */
using System;
using LuaInterface;

public class PelvaVio_GameLabelWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameLabel), typeof(PelvaVio.GameTextComponent));
		L.RegFunction("New", _CreatePelvaVio_GameLabel);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_GameLabel(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only an empty stack builds a label; any argument, even nil, makes New raise a Lua
			// error.
			if (count == 0)
			{
				PelvaVio.GameLabel obj = new PelvaVio.GameLabel();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameLabel.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
