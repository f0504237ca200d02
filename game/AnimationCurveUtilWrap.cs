/*
 * Exposes a Lua static library "AnimationCurveUtil" whose one function maps an easing type from
 * Lua to an AnimationCurve; Register must run on the LuaState before Lua can call it.
 */
using System;
using LuaInterface;
using UnityEngine;

public class AnimationCurveUtilWrap
{
	private static LuaCSFunction gm;

	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("AnimationCurveUtil");
		L.RegFunction("GetAnimationCurve", new LuaCSFunction(AnimationCurveUtilWrap.GetAnimationCurve));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnimationCurve(IntPtr L)
    {
		try
        {
			// Any argument count other than one raises a Lua error.
			ToLua.CheckArgsCount(L, 1);



			EasingFunctionType type = (EasingFunctionType)ToLua.CheckObject(L, 1, typeof(EasingFunctionType));
			AnimationCurve o = AnimationCurveUtil.GetAnimationCurve(type);
			ToLua.PushSealed(L, o);

			// Tells Lua one return value, the pushed curve, is on the stack.
			return 1;
		}

		catch(Exception e)
        {
			// Turns any C# exception into a Lua error instead of letting it cross the native
			// boundary.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
