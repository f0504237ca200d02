/// <summary>
/// Exposes UIEffectTweenCanvasAlpha to Lua through ToLua, with MonoBehaviour registered as its
/// base. It binds Play, __eq and __tostring, and four properties. mCompleteCallback and CG have
/// getter and setter callbacks, while IsPlaying and CanvasAlpha are bound with a null setter. Each
/// property callback takes the instance from stack slot 1 with ToObject and a plain cast, and
/// setters read the new value from slot 2. If that fails, for example on a nil target, the
/// exception and the object read so far go to toluaL_exception together with a message naming the
/// property.
/// </summary>
public class UIEffectTweenCanvasAlphaWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIEffectTweenCanvasAlpha), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Play", new LuaInterface.LuaCSFunction(UIEffectTweenCanvasAlphaWrap.Play));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIEffectTweenCanvasAlphaWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("mCompleteCallback", new LuaInterface.LuaCSFunction(UIEffectTweenCanvasAlphaWrap.get_mCompleteCallback), new LuaInterface.LuaCSFunction(UIEffectTweenCanvasAlphaWrap.set_mCompleteCallback));
		L.RegVar("CG", new LuaInterface.LuaCSFunction(UIEffectTweenCanvasAlphaWrap.get_CG), new LuaInterface.LuaCSFunction(UIEffectTweenCanvasAlphaWrap.set_CG));
		// The null setter leaves IsPlaying and CanvasAlpha without a write binding on the Lua
		// side, as with CanvasAlpha below.
		L.RegVar("IsPlaying", new LuaInterface.LuaCSFunction(UIEffectTweenCanvasAlphaWrap.get_IsPlaying), null);
		L.RegVar("CanvasAlpha", new LuaInterface.LuaCSFunction(UIEffectTweenCanvasAlphaWrap.get_CanvasAlpha), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Play(System.IntPtr L)
	{
		int result;
		try
		{
			// Seven slots are required: self, then start alpha, end alpha, loop, ping-pong,
			// ignore-timescale and the callback, in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			UIEffectTweenCanvasAlpha tweenCanvasAlpha = (UIEffectTweenCanvasAlpha)LuaInterface.ToLua.CheckObject<UIEffectTweenCanvasAlpha>(L, 1);
			// Lua numbers arrive as double and are narrowed to float for Play.
			float alphaStart = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float alphaEnd = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool loop = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			bool pingPong = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			bool isIgnoreTimescale = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			// Slot 7 is read as a System.Action, which Play receives as its last argument.
			System.Action forwardCallback = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 7);
			tweenCanvasAlpha.Play(alphaStart, alphaEnd, loop, pingPong, isIgnoreTimescale, forwardCallback);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either side may be nil or any
			// UnityEngine.Object. The comparison goes through UnityEngine.Object's overloaded ==,
			// so a destroyed object compares equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mCompleteCallback(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand toluaL_exception whatever was read
		// from slot 1, including null.
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIEffectTweenCanvasAlpha tweenCanvasAlpha = (UIEffectTweenCanvasAlpha)o;
			System.Action mCompleteCallback = tweenCanvasAlpha.mCompleteCallback;
			// The callback is pushed through the Delegate overload of Push.
			LuaInterface.ToLua.Push(L, (System.Delegate)mCompleteCallback);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mCompleteCallback on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CG(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIEffectTweenCanvasAlpha tweenCanvasAlpha = (UIEffectTweenCanvasAlpha)o;
			UnityEngine.CanvasGroup canvasGroup = tweenCanvasAlpha.CG;
			// CG is pushed with PushSealed, the variant this binding uses for CanvasGroup.
			LuaInterface.ToLua.PushSealed(L, canvasGroup);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CG on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsPlaying(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIEffectTweenCanvasAlpha tweenCanvasAlpha = (UIEffectTweenCanvasAlpha)o;
			bool isPlaying = tweenCanvasAlpha.IsPlaying;
			// The bool is pushed as a Lua boolean and counted as one result.
			LuaInterface.LuaDLL.lua_pushboolean(L, isPlaying);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPlaying on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CanvasAlpha(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIEffectTweenCanvasAlpha tweenCanvasAlpha = (UIEffectTweenCanvasAlpha)o;
			float canvasAlpha = tweenCanvasAlpha.CanvasAlpha;
			// The float is widened to a Lua number on push.
			LuaInterface.LuaDLL.lua_pushnumber(L, canvasAlpha);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CanvasAlpha on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mCompleteCallback(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIEffectTweenCanvasAlpha tweenCanvasAlpha = (UIEffectTweenCanvasAlpha)o;
			// The new callback is read from slot 2 as a System.Action before the field is
			// assigned.
			System.Action mCompleteCallback = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			tweenCanvasAlpha.mCompleteCallback = mCompleteCallback;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mCompleteCallback on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_CG(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIEffectTweenCanvasAlpha tweenCanvasAlpha = (UIEffectTweenCanvasAlpha)o;
			// This setter uses the non-generic CheckObject with an explicit type to read the
			// CanvasGroup from slot 2.
			UnityEngine.CanvasGroup canvasGroup = (UnityEngine.CanvasGroup)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.CanvasGroup));
			tweenCanvasAlpha.CG = canvasGroup;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CG on a nil value");
		}
		return result;
	}
}
