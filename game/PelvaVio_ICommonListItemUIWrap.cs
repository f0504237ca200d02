/// <summary>
/// Exposes PelvaVio.ICommonListItemUI to Lua as a class that derives from System.Object. It has a
/// New that takes no arguments and five read-write fields: the _Bind and _Unbind callbacks, which
/// take two ints, the _BindAll callback, which takes an ItemData, and name and typeid. Lua reads a
/// field through a get_ callback, which takes the object at stack index 1 and pushes one value. It
/// writes a field through a set_ callback, which also reads the new value at index 2 and returns
/// zero results. Every callback sends its exceptions to toluaL_exception so that they surface in
/// Lua as errors.
/// </summary>
public class PelvaVio_ICommonListItemUIWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.ICommonListItemUI), typeof(System.Object));
		L.RegFunction("New", _CreatePelvaVio_ICommonListItemUI);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so scripts can both read and assign all five
		// fields.
		L.RegVar("_Bind", get__Bind, set__Bind);
		L.RegVar("_Unbind", get__Unbind, set__Unbind);
		L.RegVar("_BindAll", get__BindAll, set__BindAll);
		L.RegVar("name", get_name, set_name);
		L.RegVar("typeid", get_typeid, set_typeid);
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_ICommonListItemUI(System.IntPtr L)
	{
		try
		{
			// A call with any argument, for example a count of 1, is rejected with a Lua error,
			// because the constructor has no parameters.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.ICommonListItemUI o = new PelvaVio.ICommonListItemUI();
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.ICommonListItemUI.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__Bind(System.IntPtr L)
	{
		object o = null;
		try
		{
			// ToObject is used here instead of a checked fetch, so a nil or wrong-typed value at
			// index 1 fails at the cast, and the catch then reports it with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			UnityEngine.Events.UnityAction<System.Int32, System.Int32> ret = obj._Bind;
			// The delegate is pushed as it is, so a field that was never set reaches Lua as
			// whatever value null converts to.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Bind on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__Unbind(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			UnityEngine.Events.UnityAction<System.Int32, System.Int32> ret = obj._Unbind;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Unbind on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__BindAll(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			// _BindAll is the only callback field whose delegate takes an ItemData instead of two
			// ints.
			UnityEngine.Events.UnityAction<PelvaVio.ItemData> ret = obj._BindAll;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _BindAll on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_name(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			System.String ret = obj.name;
			// The string is pushed as a Lua string, so Lua receives a copy of the text and keeps
			// no reference to the C# object.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_typeid(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			System.Int32 ret = obj.typeid;
			// typeid comes back to Lua as an integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index typeid on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__Bind(System.IntPtr L)
	{
		object o = null;
		try
		{
			// A setter follows Lua's assignment order: the object is at index 1 and the new value
			// at index 2. The argument count is not checked.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			// CheckDelegate converts the Lua function at index 2 into a UnityAction<int,int>, and
			// a value it cannot convert raises an error before the field is touched.
			UnityEngine.Events.UnityAction<System.Int32, System.Int32> arg0 = (UnityEngine.Events.UnityAction<System.Int32, System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32, System.Int32>>(L, 2);
			// Assigning replaces any earlier delegate instead of adding to it.
			obj._Bind = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Bind on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__Unbind(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			UnityEngine.Events.UnityAction<System.Int32, System.Int32> arg0 = (UnityEngine.Events.UnityAction<System.Int32, System.Int32>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<System.Int32, System.Int32>>(L, 2);
			obj._Unbind = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Unbind on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__BindAll(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			// The _BindAll setter converts the Lua value to a UnityAction<ItemData>, unlike the
			// two-int setters above.
			UnityEngine.Events.UnityAction<PelvaVio.ItemData> arg0 = (UnityEngine.Events.UnityAction<PelvaVio.ItemData>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<PelvaVio.ItemData>>(L, 2);
			obj._BindAll = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _BindAll on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_name(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			// CheckString requires a string at index 2. Other Lua values raise an error before
			// name changes.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.name = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_typeid(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.ICommonListItemUI obj = (PelvaVio.ICommonListItemUI)o;
			// luaL_checknumber returns a double, and the cast to int cuts off the fraction toward
			// zero: 3.7 becomes 3 and -2.9 becomes -2.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.typeid = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index typeid on a nil value");
		}
	}
}
