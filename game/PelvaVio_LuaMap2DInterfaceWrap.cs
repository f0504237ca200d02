/*
 * Exposes the static members of PelvaVio.LuaMap2DInterface to Lua. Through them Lua can show and
 * hide the 2D map, place and remove a hero on it, set map button state, stars and open effects,
 * set team state, and forward scene-switch, message and button-click requests. Apart from New,
 * every registered function calls a static member. Lua therefore calls them with a dot and no
 * self, and each CheckArgsCount value equals the C# parameter count exactly. None of the wrapped
 * calls yields a value, so each callback returns 0 and Lua receives nothing back.
 */
using System;
using LuaInterface;

public class PelvaVio_LuaMap2DInterfaceWrap
{
	public static void Register(LuaState L)
	{
		// The base is System.Object, so there is no game base type to inherit further members
		// from.
		L.BeginClass(typeof(PelvaVio.LuaMap2DInterface), typeof(System.Object));
		L.RegFunction("InitCS2Lua", InitCS2Lua);
		L.RegFunction("ShowMap2D", ShowMap2D);
		L.RegFunction("SetOperateSate", SetOperateSate);
		L.RegFunction("HideMap2D", HideMap2D);
		L.RegFunction("CreateMap2DHero", CreateMap2DHero);
		L.RegFunction("RemoveHero", RemoveHero);
		L.RegFunction("SetMp2DPos", SetMp2DPos);
		L.RegFunction("MoveToUIButton", MoveToUIButton);
		L.RegFunction("SetMapUIBtnState", SetMapUIBtnState);
		L.RegFunction("SetMapUIBtnAdventureStars", SetMapUIBtnAdventureStars);
		L.RegFunction("PlayUIBtnOpenEffect", PlayUIBtnOpenEffect);
		L.RegFunction("SetTeamState", SetTeamState);
		L.RegFunction("DoSwitchScene", DoSwitchScene);
		L.RegFunction("DoShowMessage", DoShowMessage);
		L.RegFunction("OnClickMap2DBtnAdventureFunc", OnClickMap2DBtnAdventureFunc);
		L.RegFunction("OnClickMap2DBtnFunc", OnClickMap2DBtnFunc);
		L.RegFunction("New", _CreatePelvaVio_LuaMap2DInterface);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_LuaMap2DInterface(IntPtr L)
	{
		try
		{
			// Only a call with zero arguments builds an instance; the static functions below never
			// need one.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.LuaMap2DInterface obj = new PelvaVio.LuaMap2DInterface();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaMap2DInterface.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitCS2Lua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckLuaTable raises unless slot 1 holds a Lua table, and hands C# a LuaTable
			// reference to it.
			LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			PelvaVio.LuaMap2DInterface.InitCS2Lua(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowMap2D(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// CheckDelegate turns the Lua function in slot 2 into a System.Action, so C# can call
			// back into Lua later without Lua waiting here.
			System.Action arg1 = ToLua.CheckDelegate<System.Action>(L, 2);
			PelvaVio.LuaMap2DInterface.ShowMap2D(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetOperateSate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			PelvaVio.LuaMap2DInterface.SetOperateSate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HideMap2D(IntPtr L)
	{
		try
		{
			// HideMap2D takes nothing; passing even one argument makes CheckArgsCount raise.
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaMap2DInterface.HideMap2D();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateMap2DHero(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Slot 1 must hold a LuaMUActorEntity, which CheckObject verifies by type before the
			// vector and number are read.
			PelvaVio.LuaMUActorEntity arg0 = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// ToVector3 converts the Lua Vector3 value in slot 2 into a UnityEngine.Vector3
			// struct.
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 2);
			// luaL_checknumber yields a double, narrowed here to float, for example 0.5 stays 0.5.
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			PelvaVio.LuaMap2DInterface.CreateMap2DHero(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveHero(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaMap2DInterface.RemoveHero();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMp2DPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The cast to int truncates toward zero, so a Lua 2.9 arrives as 2 and -2.9 as -2; the
			// same holds for every int argument in this file.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaMap2DInterface.SetMp2DPos(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveToUIButton(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaMap2DInterface.MoveToUIButton(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMapUIBtnState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The two ints come first and the string last, so swapping the order on the Lua side
			// fails the CheckString on slot 3.
			string arg2 = ToLua.CheckString(L, 3);
			PelvaVio.LuaMap2DInterface.SetMapUIBtnState(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMapUIBtnAdventureStars(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// Slot 2 must be a real boolean; slots 3 and 4 are truncated to int like slot 1.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
			PelvaVio.LuaMap2DInterface.SetMapUIBtnAdventureStars(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayUIBtnOpenEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// Both strings are read by position, so slot 2 and slot 3 map to the second and third
			// C# parameters in that order.
			string arg1 = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			PelvaVio.LuaMap2DInterface.PlayUIBtnOpenEffect(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetTeamState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both flags are checked as booleans in order; a number or nil in either slot raises a
			// Lua error.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			PelvaVio.LuaMap2DInterface.SetTeamState(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoSwitchScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The integer is passed straight through; the wrapper sets no range on it.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaMap2DInterface.DoSwitchScene(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoShowMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaMap2DInterface.DoShowMessage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnClickMap2DBtnAdventureFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// These click handlers can be called from Lua like any other function here, each with
			// one integer truncated from a Lua number.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaMap2DInterface.OnClickMap2DBtnAdventureFunc(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnClickMap2DBtnFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			PelvaVio.LuaMap2DInterface.OnClickMap2DBtnFunc(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
