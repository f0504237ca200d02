using System;
using LuaInterface;

/// <summary>
/// Exposes the static PelvaVio.GameState as a Lua library table: scripts enter the states only
/// Lua decides (CREATEROLE, NORMAL) and read the current one (a States number).
/// </summary>
public class PelvaVio_GameStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("GameState");
		L.RegFunction("EnterState", EnterState);
		L.RegVar("CurrentState", get_CurrentState, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnterState(IntPtr L)
	{
		try
		{
			// A States value or its number; the modules hear of the change on the next frame.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.States arg0 = (PelvaVio.States)ToLua.CheckObject(L, 1, typeof(PelvaVio.States));
			PelvaVio.GameState.EnterState(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CurrentState(IntPtr L)
	{
		try
		{
			ToLua.Push(L, PelvaVio.GameState.CurrentState);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
