/*
 * Exposes PelvaVio.GameInputField to Lua scripts through ToLua. Register declares the class with
 * its methods, a zero-argument constructor and its properties, and each entry points at one static
 * callback below. When Lua calls a method or reads or writes a property, the matching callback
 * takes the instance from stack slot 1, converts any further arguments, forwards the call to the
 * C# object and pushes any result. A C# exception raised along the way is caught and handed to
 * toluaL_exception, which turns it into a Lua error. The callbacks share no state; everything
 * passes through the Lua stack.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds PelvaVio.GameInputField into Lua; every method reads its arguments from the Lua stack and
/// returns how many values it pushed back.
/// </summary>
public class PelvaVio_GameInputFieldWrap
{
	/// <summary>
	/// Call this while the Lua state is being set up, before any script uses GameInputField. Every
	/// RegFunction and RegVar call must sit between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing GameTextComponent as the base type links this class to that type's registration,
		// so members exposed there can be reached from a GameInputField in Lua.
		L.BeginClass(typeof(PelvaVio.GameInputField), typeof(PelvaVio.GameTextComponent), null);
		L.RegFunction("SetTextWithoutTrim", (LuaCSFunction)SetTextWithoutTrim);
		L.RegFunction("ActivateInputField", (LuaCSFunction)ActivateInputField);
		L.RegFunction("DeactivateInputField", (LuaCSFunction)DeactivateInputField);
		L.RegFunction("MoveTextStart", (LuaCSFunction)MoveTextStart);
		L.RegFunction("MoveTextEnd", (LuaCSFunction)MoveTextEnd);
		L.RegFunction("AddChangeCallBack", (LuaCSFunction)AddChangeCallBack);
		L.RegFunction("RemoveChangeCallBack", (LuaCSFunction)RemoveChangeCallBack);
		L.RegFunction("AddOnEditEndCallBack", (LuaCSFunction)AddOnEditEndCallBack);
		L.RegFunction("RemoveOnEditEndCallBack", (LuaCSFunction)RemoveOnEditEndCallBack);
		L.RegFunction("Dispose", (LuaCSFunction)Dispose);
		// Lua creates instances with GameInputField.New(), which maps to the constructor callback
		// below.
		L.RegFunction("New", (LuaCSFunction)_CreatePelvaVio_GameInputField);
		// The __tostring metamethod lets Lua's tostring and print render the object through
		// ToLua's shared handler.
		L.RegFunction("__tostring", (LuaCSFunction)ToLua.op_ToString);
		L.RegVar("input", (LuaCSFunction)get_input, (LuaCSFunction)set_input);
		L.RegVar("MaxCharNum", (LuaCSFunction)get_MaxCharNum, (LuaCSFunction)set_MaxCharNum);
		L.RegVar("SelectHidePlaceholder", (LuaCSFunction)get_SelectHidePlaceholder, (LuaCSFunction)set_SelectHidePlaceholder);
		L.RegVar("Editable", (LuaCSFunction)get_Editable, (LuaCSFunction)set_Editable);
		// IsFocused gets a null setter, so there is no callback for Lua assignments to it and it
		// can only be read.
		L.RegVar("IsFocused", (LuaCSFunction)get_IsFocused, null);
		L.RegVar("Text", (LuaCSFunction)get_Text, (LuaCSFunction)set_Text);
		L.RegVar("MultipleLine", (LuaCSFunction)get_MultipleLine, (LuaCSFunction)set_MultipleLine);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as callable from native Lua code, which ahead-of-time
	/// compiled platforms need for static callbacks.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameInputField(IntPtr L)
	{
		try
		{
		    int count = LuaDLL.lua_gettop(L);

		    // Only a call with no arguments builds an object. For example, New(5) has a count of 1
		    // and goes to the throw branch.
		    if (count == 0)
		    {
		    	PelvaVio.GameInputField obj = new PelvaVio.GameInputField();
		    	ToLua.PushObject(L, obj);
		    	return 1;
		    }
		    else
		    {
		    	return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameInputField.New");
		    }
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetTextWithoutTrim(IntPtr L)
	{
		try
		{
		    // The count must be exactly 2, self plus the string. Scripts therefore use colon
		    // syntax, such as field:SetTextWithoutTrim("a"). Dot syntax without self gives a count
		    // of 1 and fails here.
		    ToLua.CheckArgsCount(L, 2);
		    // CheckObject fails unless slot 1 holds a GameInputField, so a wrong or nil receiver
		    // never reaches the call.
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    string arg0 = ToLua.CheckString(L, 2);
		    obj.SetTextWithoutTrim(arg0);
		    // Returning 0 tells Lua nothing was pushed, so the Lua call yields no values.
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ActivateInputField(IntPtr L)
	{
		try
		{
		    // Only self is expected; any extra argument makes the count check fail.
		    ToLua.CheckArgsCount(L, 1);
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    obj.ActivateInputField();
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int DeactivateInputField(IntPtr L)
	{
		try
		{
		    ToLua.CheckArgsCount(L, 1);
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    obj.DeactivateInputField();
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int MoveTextStart(IntPtr L)
	{
		try
		{
		    ToLua.CheckArgsCount(L, 2);
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    // luaL_checkboolean needs a real boolean in slot 2; other values fail the check.
		    bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
		    obj.MoveTextStart(arg0);
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int MoveTextEnd(IntPtr L)
	{
		try
		{
		    ToLua.CheckArgsCount(L, 2);
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
		    obj.MoveTextEnd(arg0);
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddChangeCallBack(IntPtr L)
	{
		try
		{
		    ToLua.CheckArgsCount(L, 2);
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    // CheckDelegate turns the Lua function in slot 2 into a UnityAction<string>, so the
		    // Lua function is called with one string argument.
		    UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
		    obj.AddChangeCallBack(arg0);
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveChangeCallBack(IntPtr L)
	{
		try
		{
		    ToLua.CheckArgsCount(L, 2);
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    // The delegate built from slot 2 here is the value passed to RemoveChangeCallBack.
		    UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
		    obj.RemoveChangeCallBack(arg0);
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddOnEditEndCallBack(IntPtr L)
	{
		try
		{
		    ToLua.CheckArgsCount(L, 2);
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    // The conversion is the same as for the change callback, but the delegate is passed to
		    // AddOnEditEndCallBack instead.
		    UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
		    obj.AddOnEditEndCallBack(arg0);
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveOnEditEndCallBack(IntPtr L)
	{
		try
		{
		    ToLua.CheckArgsCount(L, 2);
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    UnityEngine.Events.UnityAction<string> arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
		    obj.RemoveOnEditEndCallBack(arg0);
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
		    ToLua.CheckArgsCount(L, 1);
		    PelvaVio.GameInputField obj = (PelvaVio.GameInputField)ToLua.CheckObject<PelvaVio.GameInputField>(L, 1);
		    // The Lua-side userdata still refers to the object after this call. Later calls from
		    // Lua go to the disposed instance.
		    obj.Dispose();
		    return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_input(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read, possibly null,
		// to toluaL_exception together with a message naming the property.
		object obj = null;

		try
		{
			// ToObject does not check the type. A wrong type makes the cast on the next line
			// throw. A nil self leaves obj null, so reading the member throws instead. Both cases
			// end in the catch.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			UnityEngine.UI.InputField ret = output.input;
			// ToLua.Push wraps the InputField reference as Lua userdata.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index input on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_MaxCharNum(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			int ret = output.MaxCharNum;
			// The int is pushed as a Lua integer, so scripts see a whole number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxCharNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SelectHidePlaceholder(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			bool ret = output.SelectHidePlaceholder;
			// Boolean properties come back as Lua true or false, not as numbers.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SelectHidePlaceholder on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Editable(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			bool ret = output.Editable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Editable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsFocused(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			bool ret = output.IsFocused;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsFocused on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Text(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			string ret = output.Text;
			// The string is pushed with lua_pushstring, so Lua gets a string value.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Text on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_MultipleLine(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			bool ret = output.MultipleLine;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index MultipleLine on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_input(IntPtr L)
	{
		object obj = null;

		try
		{
			// Setters read slot 1 as the instance and slot 2 as the new value. Unlike the methods,
			// they do not check the argument count.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			// The new value must be an InputField, or CheckObject fails and the assignment does
			// not happen.
			UnityEngine.UI.InputField arg0 = (UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 2);
			output.input = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index input on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_MaxCharNum(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			// luaL_checknumber returns a double and the cast drops any fraction toward zero. For
			// example, 3.9 becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			output.MaxCharNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxCharNum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SelectHidePlaceholder(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			// A non-boolean value in slot 2, such as 1 or nil, fails the check instead of being
			// coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			output.SelectHidePlaceholder = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SelectHidePlaceholder on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Editable(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			// Editable takes a Lua boolean in the same way as SelectHidePlaceholder.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			output.Editable = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Editable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Text(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			// CheckString requires slot 2 to be a value it accepts as a string before Text is
			// assigned.
			string arg0 = ToLua.CheckString(L, 2);
			output.Text = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Text on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_MultipleLine(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameInputField output = (PelvaVio.GameInputField)obj;
			// MultipleLine is set from a checked boolean, like the other flag setters.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			output.MultipleLine = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index MultipleLine on a nil value");
		}
	}
}
