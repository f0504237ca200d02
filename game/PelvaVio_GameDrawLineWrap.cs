/*
 * Exposes PelvaVio.GameDrawLine to Lua scripts through the ToLua binding layer. Register builds
 * the Lua class table and maps each Lua-visible name to one of the static callbacks below. Each
 * callback reads its arguments from the Lua stack, calls the matching member on the C# object,
 * pushes any result, and returns how many values it left for Lua. Any C# exception is turned into
 * a Lua error rather than escaping into native code. Property access goes through get_ and set_
 * callback pairs, and DistanceRatio has only a getter.
 */
using System;
using PelvaVio;

public class PelvaVio_GameDrawLineWrap
{
	public PelvaVio_GameDrawLineWrap()
	{
	}

	/// <summary>
	/// Registration must happen between BeginClass and EndClass. Passing GameUIComponent as the
	/// second type marks it as the base class of the Lua-side GameDrawLine.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameDrawLine), typeof(PelvaVio.GameUIComponent));
		L.RegFunction("SetPositionCount", new LuaInterface.LuaCSFunction(SetPositionCount));
		L.RegFunction("SetPosition", new LuaInterface.LuaCSFunction(SetPosition));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("SetDrawingStartPos", new LuaInterface.LuaCSFunction(SetDrawingStartPos));
		L.RegFunction("SetDrawingFinishPos", new LuaInterface.LuaCSFunction(SetDrawingFinishPos));
		L.RegFunction("DrawingMoveableLine", new LuaInterface.LuaCSFunction(DrawingMoveableLine));
		L.RegFunction("ClearDrawing", new LuaInterface.LuaCSFunction(ClearDrawing));
		L.RegFunction("AddFinishDrawingCallBack", new LuaInterface.LuaCSFunction(AddFinishDrawingCallBack));
		L.RegFunction("RemoveFinishDrawingCallBack", new LuaInterface.LuaCSFunction(RemoveFinishDrawingCallBack));
		L.RegFunction("AddDistanceChangeCallBack", new LuaInterface.LuaCSFunction(AddDistanceChangeCallBack));
		L.RegFunction("RemoveDistanceChangeCallBack", new LuaInterface.LuaCSFunction(RemoveDistanceChangeCallBack));
		// Lua's GameDrawLine.New goes to the constructor callback, which only supports the
		// zero-argument form.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreatePelvaVio_GameDrawLine));
		// Uses ToLua's generic op_ToString as the __tostring metamethod, so tostring(obj) in Lua
		// works on this type.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The null setter makes DistanceRatio read-only from Lua; only its getter is registered.
		L.RegVar("DistanceRatio", new LuaInterface.LuaCSFunction(get_DistanceRatio), null);
		L.RegVar("drawingDone", new LuaInterface.LuaCSFunction(get_drawingDone), new LuaInterface.LuaCSFunction(set_drawingDone));
		L.RegVar("limitedDist", new LuaInterface.LuaCSFunction(get_limitedDist), new LuaInterface.LuaCSFunction(set_limitedDist));
		L.RegVar("lineWeight", new LuaInterface.LuaCSFunction(get_lineWeight), new LuaInterface.LuaCSFunction(set_lineWeight));
		L.RegVar("LineWidth", new LuaInterface.LuaCSFunction(get_LineWidth), new LuaInterface.LuaCSFunction(set_LineWidth));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a C
	/// function pointer under ahead-of-time compilation; every callback below carries it for the
	/// same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePelvaVio_GameDrawLine(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed. GameDrawLine.New() gives 0 and
			// builds the object, while GameDrawLine.New(5) gives 1 and raises the constructor
			// error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameDrawLine obj = new PelvaVio.GameDrawLine();
				// Pushes the new object onto the Lua stack. Returning 1 tells Lua that one result
				// is waiting there.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameDrawLine.New");
			}
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error. Letting it unwind through the native Lua
			// call frame would bypass Lua's own error handling.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetPositionCount(IntPtr L)
	{
		try
		{
			// Two arguments are expected because a colon call such as line:SetPositionCount(n)
			// places the object at index 1 and n at index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			// luaL_checknumber returns a double. The int cast truncates toward zero, so a count of
			// 3.7 becomes 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetPositionCount(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		try
		{
			// Expects the object, an integer index, and two coordinates. The coordinates are
			// narrowed from double to float.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetPosition(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Only the object itself is expected; any extra argument fails the count check and
			// becomes a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetDrawingStartPos(IntPtr L)
	{
		try
		{
			// Expects the object plus two numbers, which are passed on as float coordinates of the
			// drawing start.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetDrawingStartPos(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetDrawingFinishPos(IntPtr L)
	{
		try
		{
			// Same shape as SetDrawingStartPos: the object plus two numbers narrowed to float.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetDrawingFinishPos(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DrawingMoveableLine(IntPtr L)
	{
		try
		{
			// Takes only the object; whatever DrawingMoveableLine does with the line happens
			// entirely on the C# side.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			obj.DrawingMoveableLine();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearDrawing(IntPtr L)
	{
		try
		{
			// Takes only the object and forwards to ClearDrawing, which is a separate member from
			// Clear above.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			obj.ClearDrawing();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddFinishDrawingCallBack(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			// CheckDelegate converts the Lua value at index 2 into a VoidDelegate. It raises an
			// error if the value cannot be used as that delegate type.
			CALTATRA.EventTriggerListener.VoidDelegate arg0 = (CALTATRA.EventTriggerListener.VoidDelegate)LuaInterface.ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(L, 2);
			obj.AddFinishDrawingCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveFinishDrawingCallBack(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			// Converts the Lua value at index 2 into a VoidDelegate before handing it to
			// RemoveFinishDrawingCallBack.
			CALTATRA.EventTriggerListener.VoidDelegate arg0 = (CALTATRA.EventTriggerListener.VoidDelegate)LuaInterface.ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(L, 2);
			obj.RemoveFinishDrawingCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddDistanceChangeCallBack(IntPtr L)
	{
		try
		{
			// Same argument handling as AddFinishDrawingCallBack, but the delegate is registered
			// through AddDistanceChangeCallBack.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			CALTATRA.EventTriggerListener.VoidDelegate arg0 = (CALTATRA.EventTriggerListener.VoidDelegate)LuaInterface.ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(L, 2);
			obj.AddDistanceChangeCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveDistanceChangeCallBack(IntPtr L)
	{
		try
		{
			// Expects the object and the delegate to remove, mirroring AddDistanceChangeCallBack.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)LuaInterface.ToLua.CheckObject<PelvaVio.GameDrawLine>(L, 1);
			CALTATRA.EventTriggerListener.VoidDelegate arg0 = (CALTATRA.EventTriggerListener.VoidDelegate)LuaInterface.ToLua.CheckDelegate<CALTATRA.EventTriggerListener.VoidDelegate>(L, 2);
			obj.RemoveDistanceChangeCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DistanceRatio(IntPtr L)
	{
		// Declared outside the try block so that the catch can pass the object, together with the
		// nil-index message, to toluaL_exception.
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject in the methods above. A wrong type
			// fails at the cast on the next line, and a nil self leaves obj null so the member
			// read throws; both land in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)o;
			float ret = obj.DistanceRatio;
			// The float property is pushed as a Lua number. The single return value is signalled
			// by returning 1.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DistanceRatio on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_drawingDone(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)o;
			bool ret = obj.drawingDone;
			// Pushed as a Lua boolean, so Lua sees true or false rather than a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index drawingDone on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_limitedDist(IntPtr L)
	{
		object o = null;

		try
		{
			// Property getters and setters do no argument-count check; they rely on ToLua calling
			// them with the object at index 1.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)o;
			float ret = obj.limitedDist;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index limitedDist on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_lineWeight(IntPtr L)
	{
		object o = null;

		try
		{
			// Same getter pattern as limitedDist: read the float from the object and push it as a
			// number.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)o;
			float ret = obj.lineWeight;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lineWeight on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LineWidth(IntPtr L)
	{
		object o = null;

		try
		{
			// Note the capitalised LineWidth, which is a distinct registered name from the
			// lower-case lineWeight.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)o;
			float ret = obj.LineWidth;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LineWidth on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_drawingDone(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters find the object at index 1 and the assigned value at index 2, as in
			// obj.drawingDone = true.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.drawingDone = arg0;
			// Returns 0 because an assignment gives no value back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index drawingDone on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_limitedDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)o;
			// The value is narrowed from a Lua double to float before assignment, so very precise
			// values lose digits.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.limitedDist = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index limitedDist on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_lineWeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)o;
			// Same conversion as limitedDist: check that index 2 is a number, narrow it to float,
			// then assign.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.lineWeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lineWeight on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LineWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameDrawLine obj = (PelvaVio.GameDrawLine)o;
			// Narrowed to float and assigned to LineWidth. The catch reports failures with the
			// LineWidth message.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.LineWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LineWidth on a nil value");
		}
	}
}
