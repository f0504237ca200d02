/// <summary>
/// Lua binding for PelvaVio.ShowSDKIOS. Each static method reads its arguments from the Lua stack,
/// calls the C# member, and returns how many values it pushed back.
/// </summary>
public class PelvaVio_ShowSDKIOSWrap
{
	/// <summary>
	/// Registers the members below on the ShowSDKIOS class table. Each name string is what Lua code
	/// calls, so renaming a string here breaks Lua callers even if the C# method keeps its name.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing MonoBehaviour as the base type lets lookups fall back to the base class binding
		// for members that are not registered here.
		L.BeginClass(typeof(PelvaVio.ShowSDKIOS), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Init", Init);
		L.RegFunction("doStart", doStart);
		L.RegFunction("doStop", doStop);
		L.RegFunction("getRoomList", getRoomList);
		L.RegFunction("getSchedule", getSchedule);
		L.RegFunction("sendGift", sendGift);
		L.RegFunction("sendChat", sendChat);
		// The __eq entry makes a == b in Lua run op_Equality instead of comparing raw userdata
		// identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Every callback follows the same contract. The int it returns is the number of values it
	/// pushed onto the Lua stack, and any C# exception is turned into a Lua error by
	/// toluaL_exception so it never escapes into native code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(System.IntPtr L)
	{
		try
		{
			// Called with a dot and no arguments, so any extra value on the stack raises a Lua
			// error before the instance is fetched.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PelvaVio.ShowSDKIOS o;
			o = PelvaVio.ShowSDKIOS.GetInstance();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Index 1 is the receiver, which a colon call such as sdk:Init() supplies. A dot call
			// without it fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShowSDKIOS obj = (PelvaVio.ShowSDKIOS)LuaInterface.ToLua.CheckObject<PelvaVio.ShowSDKIOS>(L, 1);
			obj.Init();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int doStart(System.IntPtr L)
	{
		try
		{
			// doStart has two overloads, and the stack size picks between them. A count of 2 means
			// the receiver plus one string, and a count of 4 means the receiver plus three
			// strings.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PelvaVio.ShowSDKIOS obj = (PelvaVio.ShowSDKIOS)LuaInterface.ToLua.CheckObject<PelvaVio.ShowSDKIOS>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.doStart(arg0);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.ShowSDKIOS obj = (PelvaVio.ShowSDKIOS)LuaInterface.ToLua.CheckObject<PelvaVio.ShowSDKIOS>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				string arg2 = LuaInterface.ToLua.CheckString(L, 4);
				obj.doStart(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count lands here, for example 3 (receiver plus two strings), and
				// raises a Lua error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.ShowSDKIOS.doStart");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int doStop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.ShowSDKIOS obj = (PelvaVio.ShowSDKIOS)LuaInterface.ToLua.CheckObject<PelvaVio.ShowSDKIOS>(L, 1);
			obj.doStop();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getRoomList(System.IntPtr L)
	{
		try
		{
			// The four slots are the receiver plus three strings. The string result comes back to
			// Lua as the single return value.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			PelvaVio.ShowSDKIOS obj = (PelvaVio.ShowSDKIOS)LuaInterface.ToLua.CheckObject<PelvaVio.ShowSDKIOS>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			string o;
			o = obj.getRoomList(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getSchedule(System.IntPtr L)
	{
		try
		{
			// The stack shape is the same as getRoomList: receiver at 1, three strings at 2 to 4,
			// and one string pushed back.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			PelvaVio.ShowSDKIOS obj = (PelvaVio.ShowSDKIOS)LuaInterface.ToLua.CheckObject<PelvaVio.ShowSDKIOS>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			string o;
			o = obj.getSchedule(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int sendGift(System.IntPtr L)
	{
		try
		{
			// The seven slots are the receiver at index 1 and six strings at indexes 2 through 7,
			// passed to sendGift in that order. Nothing is returned.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			PelvaVio.ShowSDKIOS obj = (PelvaVio.ShowSDKIOS)LuaInterface.ToLua.CheckObject<PelvaVio.ShowSDKIOS>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			string arg5 = LuaInterface.ToLua.CheckString(L, 7);
			obj.sendGift(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int sendChat(System.IntPtr L)
	{
		try
		{
			// The two slots are the receiver and the chat string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.ShowSDKIOS obj = (PelvaVio.ShowSDKIOS)LuaInterface.ToLua.CheckObject<PelvaVio.ShowSDKIOS>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.sendChat(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object throws an
			// invalid cast. The catch below reports that as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == is used.
			// Under that operator a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
