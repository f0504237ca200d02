/*
 * Exposes PelvaVio.GameDragDropImage to Lua scripts through ToLua. Register builds a Lua class for
 * the type, based on GameUIComponent, and binds each Lua name to a static callback in this class.
 * Each callback reads its arguments from the Lua stack at L, with the target object at index 1. It
 * then calls the matching C# member, pushes any result and returns how many values it pushed.
 * Exceptions are turned into Lua errors instead of leaving the callback. Two factory functions let
 * Lua wrap a function, optionally with a self table, as the component's delegate types, which the
 * Add...CallBack methods accept.
 */
using System;
using LuaInterface;

public class PelvaVio_GameDragDropImageWrap
{
	/// <summary>
	/// All registrations must sit between BeginClass and EndClass, because each one attaches to the
	/// class opened by BeginClass; the second type argument links the Lua class to
	/// GameUIComponent's registration as its base.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameDragDropImage), typeof(PelvaVio.GameUIComponent), null);
		L.RegFunction("ResetDragingState", ResetDragingState);
		L.RegFunction("SetGray", SetGray);
		L.RegFunction("TweenPosEffectToBegin", TweenPosEffectToBegin);
		L.RegFunction("TweenPosEffectToEnd", TweenPosEffectToEnd);
		L.RegFunction("AddBeginDragCallBack", AddBeginDragCallBack);
		L.RegFunction("AddEndDragCallBack", AddEndDragCallBack);
		L.RegFunction("AddDropCallBack", AddDropCallBack);
		L.RegFunction("AddDropPointerCallBack", AddDropPointerCallBack);
		// "New" maps to the constructor callback below, and "__tostring" lets Lua's tostring on an
		// instance go through ToLua's shared string conversion.
		L.RegFunction("New", _CreatePelvaVio_GameDragDropImage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading or assigning the field from Lua runs
		// the matching get_ or set_ callback.
		L.RegVar("IsNewIcon", get_IsNewIcon, set_IsNewIcon);
		L.RegVar("DragAlphaValue", get_DragAlphaValue, set_DragAlphaValue);
		L.RegVar("IsRaycastDraging", get_IsRaycastDraging, set_IsRaycastDraging);
		L.RegVar("CanDrag", get_CanDrag, set_CanDrag);
		L.RegVar("CanDrop", get_CanDrop, set_CanDrop);
		L.RegVar("Sprite", get_Sprite, set_Sprite);
		// The delegate type names are registered as functions, so Lua can call e.g.
		// OneDataDelegate(fn) to build a delegate for the Add...CallBack methods.
		L.RegFunction("OneDataDelegate", PelvaVio_GameDragDropImage_OneDataDelegate);
		L.RegFunction("TwoDataDelegate", PelvaVio_GameDragDropImage_TwoDataDelegate);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method under ahead-of-time compilation; every
	/// callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_GameDragDropImage(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed; only a bare New() is accepted, so
			// New(x) reaches luaL_throw and raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameDragDropImage obj = new PelvaVio.GameDragDropImage();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one result, the new object, was pushed.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameDragDropImage.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetDragingState(IntPtr L)
	{
		try
		{
			// The count includes self at index 1, so obj:ResetDragingState() passes exactly 1 and
			// any extra argument makes the count 2 and fails.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error unless index 1 holds a GameDragDropImage.
			PelvaVio.GameDragDropImage obj = (PelvaVio.GameDragDropImage)ToLua.CheckObject<PelvaVio.GameDragDropImage>(L, 1);
			obj.ResetDragingState();
			// Zero results are pushed, so Lua sees no return value.
			return 0;
		}
		catch (Exception e)
		{
			// Any C# exception thrown above becomes a Lua error here instead of propagating into
			// native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDragDropImage obj = (PelvaVio.GameDragDropImage)ToLua.CheckObject<PelvaVio.GameDragDropImage>(L, 1);
			// Index 2 must be a Lua boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetGray(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenPosEffectToBegin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameDragDropImage obj = (PelvaVio.GameDragDropImage)ToLua.CheckObject<PelvaVio.GameDragDropImage>(L, 1);
			// Lua numbers arrive as double and are narrowed to float before the call.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Index 3 is converted to the CALTATRA callback delegate type that
			// TweenPosEffectToBegin takes.
			CALTATRA.EventDelegate.Callback arg1 = ToLua.CheckDelegate<CALTATRA.EventDelegate.Callback>(L, 3);
			obj.TweenPosEffectToBegin(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweenPosEffectToEnd(IntPtr L)
	{
		try
		{
			// Four stack slots: self, a number, a vector and a callback.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.GameDragDropImage obj = (PelvaVio.GameDragDropImage)ToLua.CheckObject<PelvaVio.GameDragDropImage>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// The vector is read with ToVector3, where the other arguments use Check helpers.
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			CALTATRA.EventDelegate.Callback arg2 = ToLua.CheckDelegate<CALTATRA.EventDelegate.Callback>(L, 4);
			obj.TweenPosEffectToEnd(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBeginDragCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDragDropImage obj = (PelvaVio.GameDragDropImage)ToLua.CheckObject<PelvaVio.GameDragDropImage>(L, 1);
			// Argument 2 must convert to OneDataDelegate, for example one made by the
			// OneDataDelegate factory from Register.
			PelvaVio.GameDragDropImage.OneDataDelegate arg0 = ToLua.CheckDelegate<PelvaVio.GameDragDropImage.OneDataDelegate>(L, 2);
			obj.AddBeginDragCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEndDragCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDragDropImage obj = (PelvaVio.GameDragDropImage)ToLua.CheckObject<PelvaVio.GameDragDropImage>(L, 1);
			PelvaVio.GameDragDropImage.OneDataDelegate arg0 = ToLua.CheckDelegate<PelvaVio.GameDragDropImage.OneDataDelegate>(L, 2);
			obj.AddEndDragCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDropCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDragDropImage obj = (PelvaVio.GameDragDropImage)ToLua.CheckObject<PelvaVio.GameDragDropImage>(L, 1);
			// Both drop registrations take a TwoDataDelegate, unlike the drag registrations, which
			// take OneDataDelegate.
			PelvaVio.GameDragDropImage.TwoDataDelegate arg0 = ToLua.CheckDelegate<PelvaVio.GameDragDropImage.TwoDataDelegate>(L, 2);
			obj.AddDropCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDropPointerCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDragDropImage obj = (PelvaVio.GameDragDropImage)ToLua.CheckObject<PelvaVio.GameDragDropImage>(L, 1);
			PelvaVio.GameDragDropImage.TwoDataDelegate arg0 = ToLua.CheckDelegate<PelvaVio.GameDragDropImage.TwoDataDelegate>(L, 2);
			obj.AddDropPointerCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNewIcon(IntPtr L)
	{
		// obj is declared outside try so the catch can pass it to toluaL_exception together with
		// the nil-index message.
		object obj = null;

		try
		{
			// ToObject does no type check: a different type fails the cast on the next line, and a
			// nil value casts to null and fails on the member read; both cases land in the catch.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			bool ret = o.IsNewIcon;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsNewIcon on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DragAlphaValue(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			float ret = o.DragAlphaValue;
			// The float widens to a Lua number (double) when pushed.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DragAlphaValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsRaycastDraging(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			bool ret = o.IsRaycastDraging;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsRaycastDraging on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanDrag(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			bool ret = o.CanDrag;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CanDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanDrop(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			bool ret = o.CanDrop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CanDrop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Sprite(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			string ret = o.Sprite;
			// The Sprite string is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Sprite on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsNewIcon(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			// A Lua assignment obj.IsNewIcon = true arrives with obj at index 1 and the new value
			// at index 2, which must be a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.IsNewIcon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsNewIcon on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DragAlphaValue(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			// A number such as 0.5 is narrowed from double to float before it is stored.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.DragAlphaValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DragAlphaValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsRaycastDraging(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.IsRaycastDraging = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsRaycastDraging on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CanDrag(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.CanDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CanDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CanDrop(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.CanDrop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CanDrop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Sprite(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameDragDropImage o = (PelvaVio.GameDragDropImage)obj;
			// CheckString raises a Lua error if index 2 is not a string value.
			string arg0 = ToLua.CheckString(L, 2);
			o.Sprite = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Sprite on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PelvaVio_GameDragDropImage_OneDataDelegate(IntPtr L)
	{
		try
		{
			// The argument count chooses between a plain function delegate and one bound to a self
			// table.
			int count = LuaDLL.lua_gettop(L);
			// Index 1 must be a Lua function in both forms, so a call with no arguments errors
			// before the branch.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// With exactly one argument, the delegate wraps only the function.
				Delegate arg0 = DelegateTraits<PelvaVio.GameDragDropImage.OneDataDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				// Any count above 1 takes this path; index 2 must be a table, which becomes the
				// delegate's self, and arguments past index 2 are not checked.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<PelvaVio.GameDragDropImage.OneDataDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			// Both branches push exactly one delegate, so the result count is always 1 on success.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PelvaVio_GameDragDropImage_TwoDataDelegate(IntPtr L)
	{
		try
		{
			// Same two-form rule as the OneDataDelegate factory: one argument gives a plain
			// function delegate, more require a self table at index 2.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// The plain form builds a TwoDataDelegate, the type AddDropCallBack and
				// AddDropPointerCallBack accept.
				Delegate arg0 = DelegateTraits<PelvaVio.GameDragDropImage.TwoDataDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<PelvaVio.GameDragDropImage.TwoDataDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
