/// <summary>
/// Exposes the Unity component FootPrint to Lua scripts through the tolua binding layer. Register
/// declares FootPrint as a subclass of MonoBehaviour in Lua. It attaches three methods for the
/// preview and the texture, an equality metamethod and a string conversion. It also exposes the
/// footPrints array as a read-write property and IsMajor as a write-only property. Each callback
/// reads its arguments from the Lua stack with the component at index 1 and forwards the call to
/// the component. It then returns how many values it pushed, and any C# exception is caught and
/// handed to tolua's exception helper instead of escaping the callback.
/// </summary>
public class FootPrintWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FootPrint), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ShowFootPrintPreview", new LuaInterface.LuaCSFunction(FootPrintWrap.ShowFootPrintPreview));
		L.RegFunction("HideFootPrintPreview", new LuaInterface.LuaCSFunction(FootPrintWrap.HideFootPrintPreview));
		L.RegFunction("SetFootPrintTexture", new LuaInterface.LuaCSFunction(FootPrintWrap.SetFootPrintTexture));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(FootPrintWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Both a getter and a setter are given, so Lua can read the GameObject array and also
		// replace it as a whole.
		L.RegVar("footPrints", new LuaInterface.LuaCSFunction(FootPrintWrap.get_footPrints), new LuaInterface.LuaCSFunction(FootPrintWrap.set_footPrints));
		// No getter is registered, so from Lua IsMajor can be assigned but not read through this
		// binding.
		L.RegVar("IsMajor", null, new LuaInterface.LuaCSFunction(FootPrintWrap.set_IsMajor));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowFootPrintPreview(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly two arguments are required, the component and the offset; Lua colon syntax
			// such as fp:ShowFootPrintPreview(v) supplies both.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FootPrint footPrint = (FootPrint)LuaInterface.ToLua.CheckObject<FootPrint>(L, 1);
			UnityEngine.Vector3 offSet = LuaInterface.ToLua.ToVector3(L, 2);
			footPrint.ShowFootPrintPreview(offSet);
			// Returning zero tells Lua the call produced no results.
			result = 0;
		}
		catch (System.Exception exception)
		{
			// The C# exception becomes a Lua error here rather than unwinding through the native
			// Lua caller.
			result = LuaInterface.LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int HideFootPrintPreview(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FootPrint footPrint = (FootPrint)LuaInterface.ToLua.CheckObject<FootPrint>(L, 1);
			footPrint.HideFootPrintPreview();
			result = 0;
		}
		catch (System.Exception exception)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFootPrintTexture(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FootPrint footPrint = (FootPrint)LuaInterface.ToLua.CheckObject<FootPrint>(L, 1);
			UnityEngine.Texture texture = (UnityEngine.Texture)LuaInterface.ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			footPrint.SetFootPrintTexture(texture);
			result = 0;
		}
		catch (System.Exception exception)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object so that Unity's overloaded == is used,
			// under which a destroyed component compares equal to null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One boolean was pushed, so one result is reported.
			result = 1;
		}
		catch (System.Exception exception)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_footPrints(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// The component is read without a type check and kept in obj outside the try so the
			// catch can pass it on. A nil component casts to null, and the field access then
			// throws, which is reported with the nil-index message.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FootPrint footPrint = (FootPrint)obj;
			UnityEngine.GameObject[] footPrints = footPrint.footPrints;
			LuaInterface.ToLua.Push(L, footPrints);
			result = 1;
		}
		catch (System.Exception exception)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, exception, obj, "attempt to index footPrints on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_footPrints(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FootPrint footPrint = (FootPrint)obj;
			UnityEngine.GameObject[] footPrints = LuaInterface.ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			footPrint.footPrints = footPrints;
			result = 0;
		}
		catch (System.Exception exception)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, exception, obj, "attempt to index footPrints on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IsMajor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FootPrint footPrint = (FootPrint)obj;
			// The value is checked as a Lua boolean rather than coerced, so passing a number or
			// string raises an error.
			bool isMajor = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			footPrint.IsMajor = isMajor;
			result = 0;
		}
		catch (System.Exception exception)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, exception, obj, "attempt to index IsMajor on a nil value");
		}
		return result;
	}
}
