/// <summary>
/// Exposes PelvaVio.GameCommonList to Lua through the tolua runtime. Register declares the class
/// with GameUIComponent as its base, binds each Lua-visible name to a static callback, and adds a
/// read-only TEMPLATE variable and three numeric constants. Every callback receives only the raw
/// Lua state pointer and reads its arguments from the Lua stack, with slot 1 holding the list
/// instance and later slots holding the call's parameters. It calls the matching C# method and
/// returns how many values it pushed back. Lua code can reach these members only after Register has
/// run on that state, and C# exceptions are caught and turned into Lua errors.
/// </summary>
public class PelvaVio_GameCommonListWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction, RegVar and RegConstant call below must sit between BeginClass and
		// EndClass, because they add entries to the class table that BeginClass opens and EndClass
		// closes. Passing GameUIComponent as the base lets Lua lookups fall through to members
		// registered for that type.
		L.BeginClass(typeof(PelvaVio.GameCommonList), typeof(PelvaVio.GameUIComponent));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Update", Update);
		L.RegFunction("Clear", Clear);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("ResetArrow", ResetArrow);
		L.RegFunction("AddItemByHeight", AddItemByHeight);
		L.RegFunction("InsertItem", InsertItem);
		L.RegFunction("ModifyItem", ModifyItem);
		L.RegFunction("RemoveItem", RemoveItem);
		L.RegFunction("RepositionNow", RepositionNow);
		L.RegFunction("RepositionNextFrame", RepositionNextFrame);
		L.RegFunction("RefreshNow", RefreshNow);
		L.RegFunction("SetMaxItemsCount", SetMaxItemsCount);
		L.RegFunction("SetOneRowOrColCount", SetOneRowOrColCount);
		L.RegFunction("SetUICreateListener", SetUICreateListener);
		L.RegFunction("SetPositionChange", SetPositionChange);
		L.RegFunction("SetMoveToEndListener", SetMoveToEndListener);
		L.RegFunction("SetScrollEndListener", SetScrollEndListener);
		L.RegFunction("MoveToBegin", MoveToBegin);
		L.RegFunction("MoveToEnd", MoveToEnd);
		L.RegFunction("MoveToPercent", MoveToPercent);
		L.RegFunction("SetScrollEnable", SetScrollEnable);
		L.RegFunction("SetIsVertical", SetIsVertical);
		L.RegFunction("BeginUpdate", BeginUpdate);
		L.RegFunction("EndUpdate", EndUpdate);
		L.RegFunction("SetBorderSizeX", SetBorderSizeX);
		L.RegFunction("SetBorderSizeY", SetBorderSizeY);
		L.RegFunction("SetFrameBindCount", SetFrameBindCount);
		L.RegFunction("SetElementPreferred", SetElementPreferred);
		// Lua builds instances with GameCommonList.New(), which is routed to the constructor
		// wrapper rather than to a method called New on the C# side.
		L.RegFunction("New", _CreatePelvaVio_GameCommonList);
		// Installs the __tostring metamethod, so tostring(list) in Lua yields the C# object's
		// string form instead of a raw userdata address.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Only a getter is supplied and the setter is null, so Lua can read TEMPLATE but this
		// binding offers no way to write it.
		L.RegVar("TEMPLATE", get_TEMPLATE, null);
		// Constants are handed over as doubles because Lua numbers are doubles; NUM_TEMPLATE
		// reaches Lua as 10.
		L.RegConstant("NUM_TEMPLATE", 10d);
		// The value is widened from the float 0.1f, so Lua sees roughly 0.100000001490116 rather
		// than exactly 0.1; a Lua equality test against 0.1 would not match.
		L.RegConstant("CHECK_TIME", (double)0.1f);
		L.RegConstant("CHECK_DELTA", 3d);
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute marks the method as a native callback so ahead-of-time platforms such as
	/// IL2CPP can pass it to the Lua library as a function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePelvaVio_GameCommonList(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns how many arguments the Lua call left on the stack; the
			// constructor accepts none, so GameCommonList.New(5) gives a count of 1 and falls to
			// the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				PelvaVio.GameCommonList obj = new PelvaVio.GameCommonList();
				// PushObject leaves a userdata referencing the new list on the stack, and
				// returning 1 tells Lua that this call produced one result.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message, so the Lua caller sees the
				// failure as an ordinary script error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameCommonList.New");
			}
		}
		catch(System.Exception e)
		{
			// Converting the exception into a Lua error keeps the C# exception from unwinding
			// through the native Lua frames; every wrapper below ends with the same catch.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			// Exactly one stack slot is expected, the instance itself, which Lua supplies
			// implicitly when the method is called as list:Dispose(); any other count raises a Lua
			// error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if slot 1 is not a GameCommonList, so list.Dispose()
			// without the colon, which leaves slot 1 empty, fails here rather than deeper in C#.
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.Update();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddItem(System.IntPtr L)
	{
		try
		{
			// AddItem is overloaded, so the wrapper selects the C# overload by counting stack
			// slots instead of checking a fixed count.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
				// luaL_checknumber raises a Lua error for a non-number and returns a double; the
				// int cast truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int o = obj.AddItem(arg0);
				// The one-argument overload returns an int, which is pushed back as a Lua integer,
				// and the wrapper reports one result.
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The two-argument overload returns nothing, so this branch reports zero results
				// and the Lua call yields no value.
				obj.AddItem(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count reaches here, for example list:AddItem() with only the instance,
				// which gives a count of 1.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.GameCommonList.AddItem");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetArrow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.ResetArrow();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddItemByHeight(System.IntPtr L)
	{
		try
		{
			// Three slots are required: the instance, an integer, and a number that is passed on
			// as a float.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Narrowing the double to float keeps only about seven significant digits, so
			// 123.456789 arrives as roughly 123.45679.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int o = obj.AddItemByHeight(arg0, arg1);
			// The int result of AddItemByHeight is returned to Lua as the single value of the
			// call.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InsertItem(System.IntPtr L)
	{
		try
		{
			// Both parameters after the instance are numbers truncated to int, so
			// list:InsertItem(1.7, 3) passes 1 and 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.InsertItem(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ModifyItem(System.IntPtr L)
	{
		try
		{
			// One number after the instance is required; a call with no number raises a Lua error
			// before ModifyItem is reached.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ModifyItem(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveItem(System.IntPtr L)
	{
		try
		{
			// The same two-slot check applies to RemoveItem, and its numeric argument is truncated
			// to int in the same way as in InsertItem.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveItem(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RepositionNow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.RepositionNow();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RepositionNextFrame(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.RepositionNextFrame();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshNow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.RefreshNow();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMaxItemsCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// The count is truncated to int before SetMaxItemsCount sees it, so 10.9 arrives as
			// 10; no range check is made in the wrapper.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaxItemsCount(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOneRowOrColCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetOneRowOrColCount(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUICreateListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// CheckDelegate converts the Lua value in slot 2 into a UnityAction<ItemUI> delegate,
			// raising a Lua error if it cannot be converted; the delegate then calls back into Lua
			// with the ItemUI argument.
			UnityEngine.Events.UnityAction<PelvaVio.ItemUI> arg0 = (UnityEngine.Events.UnityAction<PelvaVio.ItemUI>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<PelvaVio.ItemUI>>(L, 2);
			obj.SetUICreateListener(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPositionChange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// The callbacks for SetPositionChange, SetMoveToEndListener and SetScrollEndListener
			// are parameterless UnityAction delegates, so the Lua function they wrap receives no
			// arguments.
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.SetPositionChange(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMoveToEndListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.SetMoveToEndListener(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetScrollEndListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.SetScrollEndListener(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToBegin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.MoveToBegin();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToEnd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.MoveToEnd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveToPercent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// The number is narrowed to float with no clamping in the wrapper, so values outside
			// any expected percent range reach MoveToPercent unchanged.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.MoveToPercent(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetScrollEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// luaL_checkboolean requires a real Lua boolean in slot 2; passing nil or 0 raises a
			// Lua error instead of being read as false.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetScrollEnable(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetIsVertical(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// As with SetScrollEnable, the flag must be a Lua boolean rather than a truthy value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsVertical(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BeginUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.BeginUpdate();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EndUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			obj.EndUpdate();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBorderSizeX(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// The border size is truncated to int, so a fractional size such as 4.5 reaches
			// SetBorderSizeX as 4.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetBorderSizeX(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBorderSizeY(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// SetBorderSizeY applies the same truncation to its single numeric argument as
			// SetBorderSizeX.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetBorderSizeY(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFrameBindCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// The frame count is truncated to int before SetFrameBindCount receives it.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetFrameBindCount(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetElementPreferred(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameCommonList obj = (PelvaVio.GameCommonList)LuaInterface.ToLua.CheckObject<PelvaVio.GameCommonList>(L, 1);
			// Slot 2 must be a Lua boolean, matching the other flag setters.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetElementPreferred(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TEMPLATE(System.IntPtr L)
	{
		try
		{
			// The getter never reads the stack and always pushes the same literal, so reading
			// TEMPLATE through the class or through any instance yields the same string, and it
			// returns one value.
			LuaInterface.LuaDLL.lua_pushstring(L, "Template");
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
