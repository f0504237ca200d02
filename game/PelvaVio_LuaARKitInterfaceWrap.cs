/*
 * Exposes PelvaVio.LuaARKitInterface to Lua. Register maps each Lua name to a static callback that
 * checks the argument count, forwards to the matching static method on the interface class, and
 * turns any exception into a Lua error. InitCS2Lua hands a Lua table to the C# side, TryEnableAR
 * returns a boolean, and DoBeginAR and OnARHitTestResult each pass one Vector3 read from the
 * stack.
 */
using System;
using LuaInterface;

public class PelvaVio_LuaARKitInterfaceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.LuaARKitInterface), typeof(System.Object), null);
		L.RegFunction("InitCS2Lua", new LuaCSFunction(PelvaVio_LuaARKitInterfaceWrap.InitCS2Lua));
		L.RegFunction("TryEnableAR", new LuaCSFunction(PelvaVio_LuaARKitInterfaceWrap.TryEnableAR));
		L.RegFunction("DoBeginAR", new LuaCSFunction(PelvaVio_LuaARKitInterfaceWrap.DoBeginAR));
		L.RegFunction("DoStopAR", new LuaCSFunction(PelvaVio_LuaARKitInterfaceWrap.DoStopAR));
		L.RegFunction("OnARHitTestResult", new LuaCSFunction(PelvaVio_LuaARKitInterfaceWrap.OnARHitTestResult));
		L.RegFunction("New", new LuaCSFunction(PelvaVio_LuaARKitInterfaceWrap._CreatePelvaVio_LuaARKitInterface));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_LuaARKitInterface(IntPtr L)
	{
		try
		{
			// Creating an instance is allowed only with no arguments, even though every other
			// function registered here is static and needs no instance.
			int count = LuaDLL.lua_gettop(L);
			bool noArgs = count == 0;
			if (noArgs)
			{
				PelvaVio.LuaARKitInterface obj = new PelvaVio.LuaARKitInterface();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaARKitInterface.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitCS2Lua(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckLuaTable raises an error unless slot 1 holds a table, and the table is passed
			// on wrapped as a LuaTable.
			LuaTable luaTable = ToLua.CheckLuaTable(L, 1);
			PelvaVio.LuaARKitInterface.InitCS2Lua(luaTable);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TryEnableAR(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The boolean is pushed so that Lua receives true or false as the single return value.
			bool enabled = PelvaVio.LuaARKitInterface.TryEnableAR();
			LuaDLL.lua_pushboolean(L, enabled);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoBeginAR(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ToVector3 converts the Lua value at slot 1 into a Unity Vector3. Because exactly one
			// argument is required, the position must arrive as one vector, not as three numbers.
			UnityEngine.Vector3 worldPos = ToLua.ToVector3(L, 1);
			PelvaVio.LuaARKitInterface.DoBeginAR(worldPos);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoStopAR(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			PelvaVio.LuaARKitInterface.DoStopAR();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnARHitTestResult(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes the same argument shape as DoBeginAR: one vector in, no return values.
			UnityEngine.Vector3 worldPos = ToLua.ToVector3(L, 1);
			PelvaVio.LuaARKitInterface.OnARHitTestResult(worldPos);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
