/// <summary>
/// Exposes PelvaVio.GuideImage to Lua. Register builds a class table that derives from GameImage
/// and maps Lua names to the static callbacks below. Each callback finds the object at Lua stack
/// index 1 and its arguments after it, converts them, calls the matching GuideImage member and
/// returns how many values it pushed back. An exception thrown inside a callback goes to
/// toluaL_exception, which passes it back to Lua as an error. Register has to run against a
/// LuaState before scripts can call New, Start, Over, ToEnd or OnUpdate, or read Canvas.
/// </summary>
public class PelvaVio_GuideImageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registering GameImage as the base class lets Lua use members registered for the parent
		// as well as the ones registered here.
		L.BeginClass(typeof(PelvaVio.GuideImage), typeof(PelvaVio.GameImage));
		L.RegFunction("Start", Start);
		L.RegFunction("Over", Over);
		L.RegFunction("ToEnd", ToEnd);
		L.RegFunction("OnUpdate", OnUpdate);
		L.RegFunction("New", _CreatePelvaVio_GuideImage);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Canvas gets a getter and a null setter, so Lua can read it but cannot assign it.
		L.RegVar("Canvas", get_Canvas, null);
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_GuideImage(System.IntPtr L)
	{
		try
		{
			// The constructor takes no arguments, so a call such as GuideImage.New(x) has a count
			// of 1 and raises a Lua error instead of building an object.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GuideImage o = new PelvaVio.GuideImage();
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GuideImage.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Start(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// The count includes the object at index 1, so a count of 2 means obj:Start(rect) and
			// a count of 3 means obj:Start(rect, callback).
			if (count == 2)
			{
				PelvaVio.GuideImage obj = (PelvaVio.GuideImage)LuaInterface.ToLua.CheckObject<PelvaVio.GuideImage>(L, 1);
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
				// When Lua passes no callback, Start receives null for its Action<int> argument.
				obj.Start(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				PelvaVio.GuideImage obj = (PelvaVio.GuideImage)LuaInterface.ToLua.CheckObject<PelvaVio.GuideImage>(L, 1);
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
				// CheckDelegate turns the Lua value at index 3 into an Action<int> that the C#
				// side can invoke.
				System.Action<System.Int32> arg1 = (System.Action<System.Int32>)LuaInterface.ToLua.CheckDelegate<System.Action<System.Int32>>(L, 3);
				obj.Start(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.GuideImage.Start");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Over(System.IntPtr L)
	{
		try
		{
			// Over takes only the object itself, so exactly one stack value is accepted.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GuideImage obj = (PelvaVio.GuideImage)LuaInterface.ToLua.CheckObject<PelvaVio.GuideImage>(L, 1);
			obj.Over();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ToEnd(System.IntPtr L)
	{
		try
		{
			// One stack slot holds the object and one holds the target RectTransform.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GuideImage obj = (PelvaVio.GuideImage)LuaInterface.ToLua.CheckObject<PelvaVio.GuideImage>(L, 1);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.ToEnd(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GuideImage obj = (PelvaVio.GuideImage)LuaInterface.ToLua.CheckObject<PelvaVio.GuideImage>(L, 1);
			obj.OnUpdate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Canvas(System.IntPtr L)
	{
		// o is declared outside the try so that the catch can pass it to toluaL_exception together
		// with the nil-index message.
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GuideImage obj = (PelvaVio.GuideImage)o;
			UnityEngine.Canvas ret = obj.Canvas;
			// The getter returns one value, the Canvas pushed as a sealed type.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Canvas on a nil value");
		}
	}
}
