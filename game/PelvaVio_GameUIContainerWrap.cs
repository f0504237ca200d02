/// <summary>
/// Exposes PelvaVio.GameUIContainer to Lua. Each wrapper reads its arguments by stack position, with
/// slot 1 the container itself, and turns any C# exception into a Lua error rather than letting it
/// cross the native boundary.
/// </summary>
public class PelvaVio_GameUIContainerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the Lua class for GameUIContainer with GameUIComponent as its base
		// type; every RegFunction and RegVar call below lands in that open class, so they must
		// stay between BeginClass and EndClass.
		L.BeginClass(typeof(PelvaVio.GameUIContainer), typeof(PelvaVio.GameUIComponent), null);
		L.RegFunction("ResetScrollArrow", new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap.ResetScrollArrow));
		L.RegFunction("SetTargetPageIndex", new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap.SetTargetPageIndex));
		L.RegFunction("SetTargetValue", new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap.SetTargetValue));
		L.RegFunction("SetTargetElementIdx", new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap.SetTargetElementIdx));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap.Clear));
		L.RegFunction("AddItem", new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap.AddItem));
		L.RegFunction("LEnsureSize", new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap.LEnsureSize));
		// Lua creates instances through the name New, which maps to the constructor wrapper rather
		// than to a method of the same name.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap._CreatePelvaVio_GameUIContainer));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// MaxCount is registered as a property, so Lua reads and assigns it like a field and each
		// access goes through get_MaxCount or set_MaxCount.
		L.RegVar("MaxCount", new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap.get_MaxCount), new LuaInterface.LuaCSFunction(PelvaVio_GameUIContainerWrap.set_MaxCount));
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_GameUIContainer(System.IntPtr L)
	{
		// The int returned by each wrapper is the number of values it left on the Lua stack for
		// the caller.
		int result;
		try
		{
			// lua_gettop counts the arguments on the stack; a plain New() gives 0, while any
			// argument, including a self passed by colon syntax, leads to the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GameUIContainer o = new PelvaVio.GameUIContainer();
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameUIContainer.New");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetScrollArrow(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument is expected, the container in slot 1; nothing is pushed, so the
			// wrapper returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUIContainer gameUIContainer = (PelvaVio.GameUIContainer)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIContainer>(L, 1);
			gameUIContainer.ResetScrollArrow();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetTargetPageIndex(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameUIContainer gameUIContainer = (PelvaVio.GameUIContainer)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIContainer>(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 2.7 arrives
			// as page index 2 and -1.5 as -1.
			int targetPageIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			gameUIContainer.SetTargetPageIndex(targetPageIndex);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetTargetValue(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameUIContainer gameUIContainer = (PelvaVio.GameUIContainer)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIContainer>(L, 1);
			// The Lua number is narrowed from double to float, so precision beyond float range of
			// digits is lost before SetTargetValue sees it.
			float targetPageValue = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			gameUIContainer.SetTargetValue(targetPageValue);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetTargetElementIdx(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameUIContainer gameUIContainer = (PelvaVio.GameUIContainer)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIContainer>(L, 1);
			// The second argument must resolve to a GameUIComponent; a wrong type in slot 2 raises
			// a Lua error through the catch below.
			PelvaVio.GameUIComponent the_target = (PelvaVio.GameUIComponent)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIComponent>(L, 2);
			gameUIContainer.SetTargetElementIdx(the_target);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUIContainer gameUIContainer = (PelvaVio.GameUIContainer)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIContainer>(L, 1);
			gameUIContainer.Clear();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddItem(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameUIContainer gameUIContainer = (PelvaVio.GameUIContainer)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIContainer>(L, 1);
			// The component returned by AddItem is pushed back so Lua can configure the new item
			// directly, hence the single return value.
			PelvaVio.GameUIComponent o = gameUIContainer.AddItem();
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LEnsureSize(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameUIContainer gameUIContainer = (PelvaVio.GameUIContainer)LuaInterface.ToLua.CheckObject<PelvaVio.GameUIContainer>(L, 1);
			// The requested size is truncated like the page index, so 3.9 asks for 3 items.
			int count = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			PelvaVio.GameUIComponent[] items = gameUIContainer.LEnsureSize(count);
			// Casting to System.Array selects the array overload of Push, so Lua receives the
			// returned component array as one value.
			LuaInterface.ToLua.Push(L, (System.Array)items);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxCount(System.IntPtr L)
	{
		// o is declared before the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception together with the nil-index message.
		object o = null;
		int result;
		try
		{
			// ToObject does not type-check, unlike CheckObject; a value of another type makes the
			// cast throw InvalidCastException, and a nil gives null, which makes the MaxCount read
			// throw NullReferenceException, and the catch turns both into Lua errors.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameUIContainer gameUIContainer = (PelvaVio.GameUIContainer)o;
			int maxCount = gameUIContainer.MaxCount;
			// The count is pushed as a Lua integer, so Lua sees a whole number.
			LuaInterface.LuaDLL.lua_pushinteger(L, maxCount);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxCount on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MaxCount(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// Slot 1 is read the same way as in the getter, so a nil or wrongly typed object is
			// reported through the same message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameUIContainer gameUIContainer = (PelvaVio.GameUIContainer)o;
			// The new value is truncated toward zero, so assigning 10.8 stores 10; nothing is
			// returned to Lua.
			int maxCount = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			gameUIContainer.MaxCount = maxCount;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxCount on a nil value");
		}
		return result;
	}
}
