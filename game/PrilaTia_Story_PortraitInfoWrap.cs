/*
 * Exposes PrilaTia.Story.PortraitInfo to Lua through ToLua. Register declares the class, two
 * factory functions and eight read-write fields, and binds each one to a static callback below.
 * Lua calls these callbacks with its own stack: slot 1 holds the PortraitInfo instance, and for
 * setters slot 2 holds the new value. Getters read the C# property and push one value, while
 * setters convert and store the value and push nothing. The int each callback returns tells Lua
 * how many results were pushed. Every callback catches C# exceptions and turns them into Lua
 * errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class PrilaTia_Story_PortraitInfoWrap
{
	public PrilaTia_Story_PortraitInfoWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// All RegFunction and RegVar calls sit between BeginClass and EndClass, so any new member
		// must be registered before EndClass.
		L.BeginClass(typeof(PrilaTia.Story.PortraitInfo), typeof(System.Object), null);
		L.RegFunction("CreateDefault", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.CreateDefault));
		// Lua's New maps to the zero-argument constructor wrapper below, not to a C# method called
		// New.
		L.RegFunction("New", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap._CreatePrilaTia_Story_PortraitInfo));
		// This lets tostring() on an instance in Lua go through ToLua.op_ToString.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter. Reading info.AssetName in Lua calls
		// get_AssetName, and assigning to it calls set_AssetName.
		L.RegVar("AssetName", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.get_AssetName), new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.set_AssetName));
		L.RegVar("CharacterName", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.get_CharacterName), new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.set_CharacterName));
		// The six numeric fields from here on are float properties, while AssetName and
		// CharacterName are strings.
		L.RegVar("BodyHeight", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.get_BodyHeight), new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.set_BodyHeight));
		L.RegVar("PortraitLength", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.get_PortraitLength), new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.set_PortraitLength));
		L.RegVar("Scale", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.get_Scale), new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.set_Scale));
		L.RegVar("OffsetX", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.get_OffsetX), new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.set_OffsetX));
		L.RegVar("RotationX", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.get_RotationX), new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.set_RotationX));
		L.RegVar("RotationY", new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.get_RotationY), new LuaCSFunction(PrilaTia_Story_PortraitInfoWrap.set_RotationY));
		L.EndClass();
	}

	/// <summary>
	/// Backs PortraitInfo.New and accepts only a call with an empty stack. PortraitInfo.New()
	/// works, but PortraitInfo:New() passes the class table as an argument, which makes count 1 and
	/// raises the ctor error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePrilaTia_Story_PortraitInfo(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments passed to this call.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PrilaTia.Story.PortraitInfo o = new PrilaTia.Story.PortraitInfo();
				ToLua.PushObject(L, o);
				// Returning 1 tells Lua that the pushed instance is the single result.
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PrilaTia.Story.PortraitInfo.New");
			}
		}
		catch (Exception e)
		{
			// Any C# exception is turned into a Lua error here rather than left to unwind through
			// native Lua frames.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Backs PortraitInfo.CreateDefault. Unlike New, it enforces zero arguments with
	/// CheckArgsCount, which throws on a mismatch and so reaches the catch below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateDefault(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			PrilaTia.Story.PortraitInfo o = PrilaTia.Story.PortraitInfo.CreateDefault();
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// The attribute marks each static callback as callable from native Lua code, which
	/// ahead-of-time compiled builds need. This getter reads the instance from slot 1 and pushes
	/// AssetName as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AssetName(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it along. If slot 1 is nil, obj
		// stays null, the property access throws, and the nil-value message goes with the error.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			string assetName = portraitInfo.AssetName;
			LuaDLL.lua_pushstring(L, assetName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AssetName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CharacterName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			string characterName = portraitInfo.CharacterName;
			LuaDLL.lua_pushstring(L, characterName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CharacterName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The float property is widened to a double when pushed, so a stored 0.1f reads back in Lua as
	/// about 0.10000000149.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BodyHeight(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float bodyHeight = portraitInfo.BodyHeight;
			LuaDLL.lua_pushnumber(L, bodyHeight);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BodyHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PortraitLength(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float portraitLength = portraitInfo.PortraitLength;
			LuaDLL.lua_pushnumber(L, portraitLength);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PortraitLength on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Scale(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float scale = portraitInfo.Scale;
			LuaDLL.lua_pushnumber(L, scale);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Scale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OffsetX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float offsetX = portraitInfo.OffsetX;
			LuaDLL.lua_pushnumber(L, offsetX);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OffsetX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RotationX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float rotationX = portraitInfo.RotationX;
			LuaDLL.lua_pushnumber(L, rotationX);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RotationY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float rotationY = portraitInfo.RotationY;
			LuaDLL.lua_pushnumber(L, rotationY);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setters take the instance from slot 1 and the assigned value from slot 2. They return 0
	/// because they push nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AssetName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			// Slot 2 is checked as a string before the property is touched, so a bad value raises
			// an error and AssetName keeps its old value.
			string assetName = ToLua.CheckString(L, 2);
			portraitInfo.AssetName = assetName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AssetName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CharacterName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			string characterName = ToLua.CheckString(L, 2);
			portraitInfo.CharacterName = characterName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CharacterName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BodyHeight(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			// luaL_checknumber raises an error unless slot 2 is a number or a string convertible
			// to one. The double it returns is narrowed to float, so assigning 0.1 stores about
			// 0.100000001490116.
			float bodyHeight = (float)LuaDLL.luaL_checknumber(L, 2);
			portraitInfo.BodyHeight = bodyHeight;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BodyHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PortraitLength(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float portraitLength = (float)LuaDLL.luaL_checknumber(L, 2);
			portraitInfo.PortraitLength = portraitLength;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PortraitLength on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Scale(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float scale = (float)LuaDLL.luaL_checknumber(L, 2);
			// No range check is made here, so a zero or negative scale passes straight to the
			// property.
			portraitInfo.Scale = scale;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Scale on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OffsetX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float offsetX = (float)LuaDLL.luaL_checknumber(L, 2);
			portraitInfo.OffsetX = offsetX;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OffsetX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RotationX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float rotationX = (float)LuaDLL.luaL_checknumber(L, 2);
			portraitInfo.RotationX = rotationX;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RotationY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PrilaTia.Story.PortraitInfo portraitInfo = (PrilaTia.Story.PortraitInfo)obj;
			float rotationY = (float)LuaDLL.luaL_checknumber(L, 2);
			portraitInfo.RotationY = rotationY;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationY on a nil value");
		}
		return result;
	}
}
