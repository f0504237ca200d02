/*
 * Exposes a GameEffectModel to Lua scripts. Register builds the class table, and each static
 * callback reads its arguments off the Lua stack, calls the matching member on the C# object and
 * pushes any result back. Methods check their arguments with the Check helpers. Property accessors
 * take the object from slot 1 without a type check and rely on their catch block to turn a wrong
 * or missing object into a Lua error. Every callback returns how many values it left on the stack:
 * 1 for getters and the constructor, 0 for methods and setters.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for PelvaVio.GameEffectModel, registered as a subclass of GameRender2DComponent so
/// inherited members resolve through the base metatable.
/// </summary>
public class PelvaVio_GameEffectModelWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must stay between BeginClass and EndClass, since each one
	/// adds to the class table that BeginClass opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameEffectModel), typeof(PelvaVio.GameRender2DComponent), null);
		L.RegFunction("Load", Load);
		L.RegFunction("LoadEntity", LoadEntity);
		L.RegFunction("SetDirty", SetDirty);
		L.RegFunction("New", _CreatePelvaVio_GameEffectModel);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback, so both reading and assigning the
		// field from Lua go through these static methods.
		L.RegVar("Scale", get_Scale, set_Scale);
		L.RegVar("PlayCount", get_PlayCount, set_PlayCount);
		L.RegVar("AutoHide", get_AutoHide, set_AutoHide);
		L.RegVar("PosOffset", get_PosOffset, set_PosOffset);
		L.RegVar("CameraSize", get_CameraSize, set_CameraSize);
		// Passing null as the setter makes Entity read-only from Lua, so an assignment finds no
		// setter callback.
		L.RegVar("Entity", get_Entity, null);
		L.EndClass();
	}

	/// <summary>
	/// This is the Lua-facing constructor. New() with an empty stack creates and pushes a fresh
	/// model, while any argument, for example New(1), makes the count 1 and raises a Lua error
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_GameEffectModel(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PelvaVio.GameEffectModel toReturn = new PelvaVio.GameEffectModel();
				ToLua.PushObject(L, toReturn);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameEffectModel.New");
			}
		}
		catch (Exception e)
		{
			// An exception thrown during construction is turned into a Lua error instead of
			// escaping across the native callback boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Load(path) needs exactly two stack values, the model as self and a string. Calling
	/// model.Load("x") with a dot passes only one value and fails the count check, and so does any
	/// extra argument.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Load(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds a GameEffectModel before the cast, unlike the
			// property accessors below.
			PelvaVio.GameEffectModel obj = (PelvaVio.GameEffectModel)ToLua.CheckObject<PelvaVio.GameEffectModel>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.Load(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// LoadEntity(entity) has the same two-argument shape as Load, but slot 2 must hold an
	/// MUEngine.Entity object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int LoadEntity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameEffectModel obj = (PelvaVio.GameEffectModel)ToLua.CheckObject<PelvaVio.GameEffectModel>(L, 1);
			MUEngine.Entity arg0 = (MUEngine.Entity)ToLua.CheckObject<MUEngine.Entity>(L, 2);
			obj.LoadEntity(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetDirty takes only self, and returning 0 tells Lua that the call produced no values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetDirty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameEffectModel obj = (PelvaVio.GameEffectModel)ToLua.CheckObject<PelvaVio.GameEffectModel>(L, 1);
			obj.SetDirty();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The getters share one pattern. obj is declared outside the try so the catch can pass it,
	/// possibly null, to toluaL_exception along with a message naming the property.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Scale(IntPtr L)
	{
		object obj = null;

		try
		{
			// ToObject does no type check. A non-model in slot 1 fails the cast, and nil gives a
			// null self that throws on member access, so both cases end in the catch below.
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			float ret = self.Scale;
			// The float is pushed as a Lua number, so 1.5f arrives in Lua as 1.5.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Scale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_PlayCount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			int ret = self.PlayCount;
			// PlayCount goes out as a Lua integer, not a float number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PlayCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_AutoHide(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			bool ret = self.AutoHide;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index AutoHide on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_PosOffset(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			// Vector2 is a value type, so ret is a copy of PosOffset at this moment. To change the
			// offset, Lua has to assign a whole value back through set_PosOffset.
			UnityEngine.Vector2 ret = self.PosOffset;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PosOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CameraSize(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			float ret = self.CameraSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CameraSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Entity(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			MUEngine.Entity ret = self.Entity;
			// Entity is a reference type, so it goes through PushObject rather than the value-type
			// Push used for the Vector2 above.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Entity on a nil value");
		}
	}

	/// <summary>
	/// The setters read the new value from slot 2 and return 0. The object in slot 1 gets the same
	/// unchecked cast as in the getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Scale(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			// luaL_checknumber raises a Lua error when slot 2 is not a number, and the double it
			// returns is then narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.Scale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Scale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_PlayCount(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			// The cast to int truncates toward zero, so assigning 2.9 stores 2 and assigning -1.5
			// stores -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.PlayCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PlayCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_AutoHide(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			// Slot 2 must be a boolean, and AutoHide takes that value as given.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.AutoHide = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index AutoHide on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_PosOffset(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			// ToVector2 reads a single Vector2 from slot 2, so Lua assigns the whole offset at
			// once instead of one component.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			self.PosOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PosOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CameraSize(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			PelvaVio.GameEffectModel self = (PelvaVio.GameEffectModel)obj;
			// The value is narrowed from double to float, the same as in set_Scale.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.CameraSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CameraSize on a nil value");
		}
	}
}
