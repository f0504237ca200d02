/*
 * Exposes GameUIComponent to Lua by registering each method, field and static member as a small
 * lambda that goes through shared helpers. Instance calls go through Do, which can check the
 * argument count, fetches self from slot 1 and turns any C# exception into a Lua error. Static
 * members go through Static the same way, but with no receiver. Fields go through Get and Set,
 * which read the receiver with no type check and name the member when they fail. Each lambda
 * returns how many values it left on the Lua stack: Push gives 1, and a void call gives 0.
 */
using System;
using LuaInterface;
using PelvaVio;
using UnityEngine;

/// <summary>
/// Binds PelvaVio.GameUIComponent into Lua: the base class the other component wraps name, so its
/// members (LMake, SetEventListener, Visible, SetProperty, the pointer and value callbacks, the
/// tweens, the moves ...) reach every component. Methods take self as the first argument
/// (component:Method(...)); a wrong count or type raises a Lua error.
/// </summary>
public class PelvaVio_GameUIComponentWrap
{
	public static void Register(LuaState L)
	{
		// Opens the class table with plain object as its base, so no game base class contributes
		// members here; every RegFunction and RegVar until EndClass attaches to this table.
		L.BeginClass(typeof(GameUIComponent), typeof(object));
		// LMake counts self plus two strings, so exactly three slots are allowed; both strings are
		// checked before the call and the result is pushed as one value.
		L.RegFunction("LMake", l => Do(l, 3, o => Push(l, o.LMake(ToLua.CheckString(l, 2), ToLua.CheckString(l, 3)))));
		L.RegFunction("LMakeLuaComponent", l => Do(l, 2, o => Push(l, o.LMakeLuaComponent(ToLua.CheckString(l, 2)))));
		// CloneUI needs a GameUIComponent in slot 2; a nil or foreign object there raises a Lua
		// error before CloneUI runs.
		L.RegFunction("CloneUI", l => Do(l, 3, o => Push(l, o.CloneUI((GameUIComponent)ToLua.CheckObject<GameUIComponent>(l, 2), ToLua.CheckString(l, 3)))));
		L.RegFunction("AddChildComponent", l => Do(l, 2, o => { o.AddChildComponent((GameUIComponent)ToLua.CheckObject<GameUIComponent>(l, 2)); return 0; }));
		// The event id goes through Int, so 3.8 arrives as 3; slot 3 must hold a Lua function.
		L.RegFunction("SetEventListener", l => Do(l, 3, o => { o.SetEventListener(Int(l, 2), ToLua.CheckLuaFunction(l, 3)); return 0; }));
		L.RegFunction("ClearEvents", l => Do(l, 1, o => { o.ClearEvents(); return 0; }));
		// SetProperty takes any Lua value in slot 3 through ToVarObject, so no type is enforced on
		// the value side.
		L.RegFunction("SetProperty", l => Do(l, 3, o => { o.SetProperty(Int(l, 2), ToLua.ToVarObject(l, 3)); return 0; }));
		L.RegFunction("GetProperty", l => Do(l, 2, o => Push(l, o.GetProperty(Int(l, 2)))));
		L.RegFunction("GetPropertyByParam", l => Do(l, 3, o => Push(l, o.GetPropertyByParam(Int(l, 2), ToLua.ToVarObject(l, 3)))));
		L.RegFunction("SetCustomData", l => Do(l, 3, o => { o.SetCustomData(ToLua.CheckString(l, 2), ToLua.ToVarObject(l, 3)); return 0; }));
		L.RegFunction("GetCustomData", l => Do(l, 2, o => Push(l, o.GetCustomData(ToLua.CheckString(l, 2)))));
		// luaL_checkboolean is used for these flags, so a number or nil where a boolean belongs
		// raises a Lua error instead of being coerced.
		L.RegFunction("SetVisible", l => Do(l, 2, o => { o.SetVisible(LuaDLL.luaL_checkboolean(l, 2)); return 0; }));
		L.RegFunction("SetActive", l => Do(l, 2, o => { o.SetActive(LuaDLL.luaL_checkboolean(l, 2)); return 0; }));
		L.RegFunction("SetGray", l => Do(l, 2, o => { o.SetGray(LuaDLL.luaL_checkboolean(l, 2)); return 0; }));
		L.RegFunction("Init", l => Do(l, 2, o => { o.Init((GameObject)ToLua.CheckObject<GameObject>(l, 2)); return 0; }));
		L.RegFunction("Dispose", l => Do(l, 1, o => { o.Dispose(); return 0; }));
		L.RegFunction("OnShow", l => Do(l, 2, o => { o.OnShow(ToLua.ToVarObject(l, 2)); return 0; }));
		L.RegFunction("OnHide", l => Do(l, 1, o => { o.OnHide(); return 0; }));
		L.RegFunction("OnUpdate", l => Do(l, 1, o => { o.OnUpdate(); return 0; }));
		L.RegFunction("NotifyMaskChange", l => Do(l, 1, o => { o.NotifyMaskChange(); return 0; }));
		L.RegFunction("ResetEventState", l => Do(l, 1, o => { o.ResetEventState(); return 0; }));
		L.RegFunction("ForbidLongPressOnClick", l => Do(l, 1, o => { o.ForbidLongPressOnClick(); return 0; }));
		L.RegFunction("GetSelectedValue", l => Do(l, 1, o => Push(l, o.GetSelectedValue())));
		// Both coordinates pass through Num, so Lua doubles are narrowed to float before the
		// component sees them.
		L.RegFunction("SetScreenPos", l => Do(l, 3, o => { o.SetScreenPos(Num(l, 2), Num(l, 3)); return 0; }));
		L.RegFunction("SetPivot", l => Do(l, 3, o => { o.SetPivot(Num(l, 2), Num(l, 3)); return 0; }));
		L.RegFunction("SetPositionFromWorld", l => Do(l, 2, o => { o.SetPositionFromWorld(ToLua.ToVector3(l, 2)); return 0; }));
		// The count is checked strictly at five: self, three numbers and an Action in slot 5, so
		// the callback slot cannot be left out.
		L.RegFunction("MoveUI_X", l => Do(l, 5, o => { o.MoveUI_X(Num(l, 2), Num(l, 3), Num(l, 4), ToLua.CheckDelegate<Action>(l, 5)); return 0; }));
		L.RegFunction("MoveUI_Y", l => Do(l, 5, o => { o.MoveUI_Y(Num(l, 2), Num(l, 3), Num(l, 4), ToLua.CheckDelegate<Action>(l, 5)); return 0; }));
		// MoveUI_XY needs seven slots, with five numbers between self and the Action; six slots
		// raise the count error before any number is read.
		L.RegFunction("MoveUI_XY", l => Do(l, 7, o => { o.MoveUI_XY(Num(l, 2), Num(l, 3), Num(l, 4), Num(l, 5), Num(l, 6), ToLua.CheckDelegate<Action>(l, 7)); return 0; }));
		L.RegFunction("AddUIRollMove", l => Do(l, 4, o => { o.AddUIRollMove(ToLua.CheckString(l, 2), Num(l, 3), Num(l, 4)); return 0; }));
		// Each Add and Remove registration converts the Lua function in slot 2 to the delegate
		// type named in its CheckDelegate call, and the Add and Remove for one event use the same
		// type.
		L.RegFunction("AddClickCallBack", l => Do(l, 2, o => { o.AddClickCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveClickCallBack", l => Do(l, 2, o => { o.RemoveClickCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("ClearClickCallBack", l => Do(l, 1, o => { o.ClearClickCallBack(); return 0; }));
		// The pressure callback is an Action of GameObject, float and bool, so a Lua handler
		// stored here is called with three arguments.
		L.RegFunction("AddPressurePressCallBack", l => Do(l, 2, o => { o.AddPressurePressCallBack(ToLua.CheckDelegate<Action<GameObject, float, bool>>(l, 2)); return 0; }));
		L.RegFunction("AddLongPressCallBack", l => Do(l, 2, o => { o.AddLongPressCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveLongPressCallBack", l => Do(l, 2, o => { o.RemoveLongPressCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddDragClickCallBack", l => Do(l, 2, o => { o.AddDragClickCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerDargClickListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddClickCallBackPosition", l => Do(l, 2, o => { o.AddClickCallBackPosition(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VectorDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddValueChangedCallBack", l => Do(l, 2, o => { o.AddValueChangedCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveValueChangedCallBack", l => Do(l, 2, o => { o.RemoveValueChangedCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddSelectCallBack", l => Do(l, 2, o => { o.AddSelectCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveSelectCallBack", l => Do(l, 2, o => { o.RemoveSelectCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddDeselectCallBack", l => Do(l, 2, o => { o.AddDeselectCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveDeselectCallBack", l => Do(l, 2, o => { o.RemoveDeselectCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddOverCallBack", l => Do(l, 2, o => { o.AddOverCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveOverCallBack", l => Do(l, 2, o => { o.RemoveOverCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddPressUpCallBack", l => Do(l, 2, o => { o.AddPressUpCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemovePressUpCallBack", l => Do(l, 2, o => { o.RemovePressUpCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddPressDownCallBack", l => Do(l, 2, o => { o.AddPressDownCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemovePressDownCallBack", l => Do(l, 2, o => { o.RemovePressDownCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddEnterCallBack", l => Do(l, 2, o => { o.AddEnterCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveEnterCallBack", l => Do(l, 2, o => { o.RemoveEnterCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddExitCallBack", l => Do(l, 2, o => { o.AddExitCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveExitCallBack", l => Do(l, 2, o => { o.RemoveExitCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		// Drag uses a Vector2Delegate while drag start and drag end use VectorDelegate, so
		// handlers for these events receive different argument types.
		L.RegFunction("AddDragCallBack", l => Do(l, 2, o => { o.AddDragCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.Vector2Delegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveDragCallBack", l => Do(l, 2, o => { o.RemoveDragCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.Vector2Delegate>(l, 2)); return 0; }));
		L.RegFunction("AddDragStartCallBack", l => Do(l, 2, o => { o.AddDragStartCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VectorDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveDragStartCallBack", l => Do(l, 2, o => { o.RemoveDragStartCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VectorDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddDragEndCallBack", l => Do(l, 2, o => { o.AddDragEndCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VectorDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveDragEndCallBack", l => Do(l, 2, o => { o.RemoveDragEndCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VectorDelegate>(l, 2)); return 0; }));
		L.RegFunction("AddDoubleClickCallBack", l => Do(l, 2, o => { o.AddDoubleClickCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("RemoveDoubleClickCallBack", l => Do(l, 2, o => { o.RemoveDoubleClickCallBack(ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(l, 2)); return 0; }));
		L.RegFunction("CreateAniPlayer", l => Do(l, 1, o => Push(l, o.CreateAniPlayer())));
		// A count of -1 skips the argument check so the finish callback is optional: with only
		// self, Finish returns null, and with a function in slot 2 it is converted; any slots
		// after 2 are ignored.
		L.RegFunction("PlayTweenFowrard", l => Do(l, -1, o => { o.PlayTweenFowrard(Finish(l, 2)); return 0; }));
		L.RegFunction("PlayTweenReverse", l => Do(l, -1, o => { o.PlayTweenReverse(Finish(l, 2)); return 0; }));
		L.RegFunction("PlayTweenAndHide", l => Do(l, -1, o => { o.PlayTweenAndHide(Finish(l, 2)); return 0; }));
		// The boolean in slot 2 is still required even though the count is unchecked, and the
		// optional callback moves to slot 3.
		L.RegFunction("PlayTwComponentsForward", l => Do(l, -1, o => { o.PlayTwComponentsForward(LuaDLL.luaL_checkboolean(l, 2), Finish(l, 3)); return 0; }));
		// Here the optional callback sits in slot 4, after a boolean and an index that Int
		// truncates.
		L.RegFunction("PlayTwComponentForward", l => Do(l, -1, o => { o.PlayTwComponentForward(LuaDLL.luaL_checkboolean(l, 2), Int(l, 3), Finish(l, 4)); return 0; }));
		L.RegFunction("EnableTwComponents", l => Do(l, 2, o => { o.EnableTwComponents(LuaDLL.luaL_checkboolean(l, 2)); return 0; }));
		L.RegFunction("EnableTwComponent", l => Do(l, 3, o => { o.EnableTwComponent(LuaDLL.luaL_checkboolean(l, 2), Int(l, 3)); return 0; }));
		// luaL_checknumber still raises if any of slots 2 to 4 is missing; only the finish
		// callback in slot 5 may be left out.
		L.RegFunction("PlayTweenAlpha", l => Do(l, -1, o => { o.PlayTweenAlpha(Num(l, 2), Num(l, 3), Num(l, 4), Finish(l, 5)); return 0; }));
		// Unlike PlayTweenAlpha, this takes no callback and requires exactly four slots.
		L.RegFunction("PlayTweenAlphaRemain", l => Do(l, 4, o => { o.PlayTweenAlphaRemain(Num(l, 2), Num(l, 3), Num(l, 4)); return 0; }));
		// SetDragThreshold is static, so its argument is in slot 1 and there is no self; call it
		// with a dot, not a colon.
		L.RegFunction("SetDragThreshold", l => Static(l, 1, () => { GameUIComponent.SetDragThreshold(Int(l, 1)); return 0; }));
		L.RegFunction("New", l => Static(l, 0, () => Push(l, new GameUIComponent())));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("gameObject", l => Get(l, "gameObject", o => o.gameObject), l => Set(l, "gameObject", o => o.gameObject = (GameObject)ToLua.CheckObject<GameObject>(l, 2)));
		// A null setter makes Widget read-only from Lua, as with mCanvas and Name; assigning any
		// of them raises a Lua error.
		L.RegVar("Widget", l => Get(l, "Widget", o => o.Widget), null);
		L.RegVar("mCanvas", l => Get(l, "mCanvas", o => o.mCanvas), null);
		L.RegVar("Name", l => Get(l, "Name", o => o.Name), null);
		// Parameter, Data and mGridData accept any Lua value, while LuaData requires a table.
		L.RegVar("Parameter", l => Get(l, "Parameter", o => o.Parameter), l => Set(l, "Parameter", o => o.Parameter = ToLua.ToVarObject(l, 2)));
		L.RegVar("LuaData", l => Get(l, "LuaData", o => o.LuaData), l => Set(l, "LuaData", o => o.LuaData = ToLua.CheckLuaTable(l, 2)));
		L.RegVar("Data", l => Get(l, "Data", o => o.Data), l => Set(l, "Data", o => o.Data = ToLua.ToVarObject(l, 2)));
		L.RegVar("mGridData", l => Get(l, "mGridData", o => o.mGridData), l => Set(l, "mGridData", o => o.mGridData = ToLua.ToVarObject(l, 2)));
		// The Lua function is converted to an Action and stored with plain assignment, so the wrap
		// does not combine it with any existing handler.
		L.RegVar("OnVisibleChange", l => Get(l, "OnVisibleChange", o => o.OnVisibleChange), l => Set(l, "OnVisibleChange", o => o.OnVisibleChange = ToLua.CheckDelegate<Action>(l, 2)));
		L.RegVar("FromPool", l => Get(l, "FromPool", o => o.FromPool), l => Set(l, "FromPool", o => o.FromPool = LuaDLL.luaL_checkboolean(l, 2)));
		L.RegVar("Visible", l => Get(l, "Visible", o => o.Visible), l => Set(l, "Visible", o => o.Visible = LuaDLL.luaL_checkboolean(l, 2)));
		L.RegVar("X", l => Get(l, "X", o => o.X), l => Set(l, "X", o => o.X = Num(l, 2)));
		L.RegVar("Y", l => Get(l, "Y", o => o.Y), l => Set(l, "Y", o => o.Y = Num(l, 2)));
		L.RegVar("Width", l => Get(l, "Width", o => o.Width), l => Set(l, "Width", o => o.Width = Num(l, 2)));
		L.RegVar("Height", l => Get(l, "Height", o => o.Height), l => Set(l, "Height", o => o.Height = Num(l, 2)));
		L.RegVar("Scale", l => Get(l, "Scale", o => o.Scale), l => Set(l, "Scale", o => o.Scale = Num(l, 2)));
		L.RegVar("ScaleX", l => Get(l, "ScaleX", o => o.ScaleX), l => Set(l, "ScaleX", o => o.ScaleX = Num(l, 2)));
		L.RegVar("ScaleY", l => Get(l, "ScaleY", o => o.ScaleY), l => Set(l, "ScaleY", o => o.ScaleY = Num(l, 2)));
		L.RegVar("RotaX", l => Get(l, "RotaX", o => o.RotaX), l => Set(l, "RotaX", o => o.RotaX = Num(l, 2)));
		L.RegVar("RotaY", l => Get(l, "RotaY", o => o.RotaY), l => Set(l, "RotaY", o => o.RotaY = Num(l, 2)));
		L.RegVar("RotaZ", l => Get(l, "RotaZ", o => o.RotaZ), l => Set(l, "RotaZ", o => o.RotaZ = Num(l, 2)));
		L.RegVar("LocalRotaX", l => Get(l, "LocalRotaX", o => o.LocalRotaX), l => Set(l, "LocalRotaX", o => o.LocalRotaX = Num(l, 2)));
		L.RegVar("LocalRotaY", l => Get(l, "LocalRotaY", o => o.LocalRotaY), l => Set(l, "LocalRotaY", o => o.LocalRotaY = Num(l, 2)));
		L.RegVar("LocalRotaZ", l => Get(l, "LocalRotaZ", o => o.LocalRotaZ), l => Set(l, "LocalRotaZ", o => o.LocalRotaZ = Num(l, 2)));
		// These static getters pass a count of -1, so whatever the indexing call leaves on the
		// stack is not checked; each one has a null setter and is read-only.
		L.RegVar("UI_CAMERA_NAME", l => Static(l, -1, () => Push(l, GameUIComponent.UI_CAMERA_NAME)), null);
		L.RegVar("UI_EVENTSYSTEM_NAME", l => Static(l, -1, () => Push(l, GameUIComponent.UI_EVENTSYSTEM_NAME)), null);
		L.RegVar("UI_ROOT_NAME", l => Static(l, -1, () => Push(l, GameUIComponent.UI_ROOT_NAME)), null);
		L.RegVar("UIRoot", l => Static(l, -1, () => Push(l, GameUIComponent.UIRoot)), null);
		L.RegVar("UICamera", l => Static(l, -1, () => Push(l, GameUIComponent.UICamera)), null);
		L.RegVar("CurrentEvent", l => Static(l, -1, () => Push(l, GameUIComponent.CurrentEvent)), null);
		L.EndClass();
	}

	/// <summary>
	/// luaL_checknumber raises for a non-number, and the double is then narrowed to float, so 1e40
	/// becomes infinity and 0.1 loses precision.
	/// </summary>
	static float Num(IntPtr L, int pos) { return (float)LuaDLL.luaL_checknumber(L, pos); }

	/// <summary>
	/// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2; numbers outside the int
	/// range give an unspecified result.
	/// </summary>
	static int Int(IntPtr L, int pos) { return (int)LuaDLL.luaL_checknumber(L, pos); }

	/// <summary>The optional finish callback at pos (absent or nil gives null).</summary>
	static CALTATRA.EventDelegate.Callback Finish(IntPtr L, int pos)
	{
		// lua_gettop is the number of slots in use; if the caller stopped before pos, there is
		// nothing to convert and null is handed to the method.
		return LuaDLL.lua_gettop(L) >= pos ? ToLua.CheckDelegate<CALTATRA.EventDelegate.Callback>(L, pos) : null;
	}

	static int Push(IntPtr L, object value)
	{
		ToLua.Push(L, value);
		// Returning 1 tells Lua that one result was left on the stack.
		return 1;
	}

	/// <summary>Runs a method on self (argument 1) after checking the argument count (count below 0: not checked).</summary>
	static int Do(IntPtr L, int count, Func<GameUIComponent, int> body)
	{
		try
		{
			// A negative count turns the check off; only methods whose trailing finish callback is
			// optional use this.
			if (count >= 0)
				ToLua.CheckArgsCount(L, count);
			// Self is checked as a GameUIComponent before body runs, so a call with dot syntax
			// fails here with a type error.
			return body((GameUIComponent)ToLua.CheckObject<GameUIComponent>(L, 1));
		}
		catch (Exception e)
		{
			// Any exception, whether from an argument check or from the component method, becomes
			// a Lua error here instead of crossing native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Works like Do without a receiver; the static method, the constructor and the static field
	/// getters use it.
	/// </summary>
	static int Static(IntPtr L, int count, Func<int> body)
	{
		try
		{
			if (count >= 0)
				ToLua.CheckArgsCount(L, count);
			return body();
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	static int Get(IntPtr L, string name, Func<GameUIComponent, object> get)
	{
		// o is declared outside the try so the catch can pass it along; it stays null when the
		// receiver is nil, which is the case the nil-index message describes.
		object o = null;
		try
		{
			// ToObject does no type check, so a receiver of another type fails at the cast, and a
			// nil receiver fails when get dereferences it.
			o = ToLua.ToObject(L, 1);
			ToLua.Push(L, get((GameUIComponent)o));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index " + name + " on a nil value");
		}
	}

	static int Set(IntPtr L, string name, Action<GameUIComponent> set)
	{
		object o = null;
		try
		{
			// The receiver comes from slot 1 without a type check; the set lambda reads the new
			// value from slot 2.
			o = ToLua.ToObject(L, 1);
			set((GameUIComponent)o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index " + name + " on a nil value");
		}
	}
}
