/*
 * Registers PelvaVio.IGameChatUI with a tolua LuaState so that Lua can create it with a
 * no-argument New and get or replace its _Bind and _Unbind callbacks, each a UnityAction<int>. The
 * getters push the stored delegate back to Lua. The setters convert the value at stack slot 2 into
 * a UnityAction<int> and overwrite the field. Exceptions in any callback, including a nil
 * receiver, become Lua errors.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Exposes PelvaVio.IGameChatUI to Lua with _Bind and _Unbind as replaceable UnityAction&lt;int&gt;
/// fields.
/// </summary>
public class PelvaVio_IGameChatUIWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.IGameChatUI), typeof(System.Object),null);
		L.RegFunction("New", _CreatePelvaVio_IGameChatUI);
		L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("_Bind", get__Bind, set__Bind);
        L.RegVar("_Unbind", get__Unbind, set__Unbind);
        L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_IGameChatUI(IntPtr L)
	{
		try
		{
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
				// Any argument count other than zero falls through to the throw below, so New
				// never accepts initial handlers.
				PelvaVio.IGameChatUI obj = new PelvaVio.IGameChatUI();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.IGameChatUI.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__Bind(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.IGameChatUI obj = (PelvaVio.IGameChatUI)o;
			UnityEngine.Events.UnityAction<int> ret = obj._Bind;
			// The cast to Delegate selects ToLua's delegate overload of Push for the stored
			// handler.
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _Bind on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__Unbind(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.IGameChatUI obj = (PelvaVio.IGameChatUI)o;
			UnityEngine.Events.UnityAction<int> ret = obj._Unbind;
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _Unbind on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__Bind(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.IGameChatUI obj = (PelvaVio.IGameChatUI)o;
            // CheckDelegate converts slot 2 to UnityAction<int> and raises an error when it
            // cannot. The assignment replaces the existing handler rather than adding to it, so
            // setting _Bind twice keeps only the second.
            UnityEngine.Events.UnityAction<int> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
            obj._Bind = arg0;
            return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _Bind on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__Unbind(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.IGameChatUI obj = (PelvaVio.IGameChatUI)o;
            // Same rule as _Bind: the old _Unbind handler is overwritten, not combined.
            UnityEngine.Events.UnityAction<int> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
            obj._Unbind = arg0;
            return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _Unbind on a nil value");
		}
	}
}
