/*
 * Makes the video UI component callable from Lua. Register builds one class table whose entries
 * are static callbacks, and it names GameUIComponent as the base type. Each callback reads its
 * arguments from the Lua stack, takes the component from slot 1, and calls the C# method of the
 * same name. It then pushes any result and returns the number of values it pushed. Every callback
 * catches .NET exceptions and turns them into Lua errors through toluaL_exception. This class
 * keeps no state of its own; all state lives in the wrapped component.
 */
using System;
using LuaInterface;


public class PelvaVio_GameVideoUIWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction for this class must sit between BeginClass and EndClass, because those
		// two calls bracket the table being filled.
		L.BeginClass(typeof(PelvaVio.GameVideoUI), typeof(PelvaVio.GameUIComponent), null);
		L.RegFunction("SetEventCallBack", SetEventCallBack);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("SetNativeSize", SetNativeSize);
		L.RegFunction("SetEventPlayCGEnd", SetEventPlayCGEnd);
		L.RegFunction("PlayCG", PlayCG);
		L.RegFunction("OpenVideoFromFile", OpenVideoFromFile);
		L.RegFunction("Play", Play);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Stop", Stop);
		L.RegFunction("Rewind", Rewind);
		L.RegFunction("Seek", Seek);
		L.RegFunction("GetCurrentTimeMs", GetCurrentTimeMs);
		L.RegFunction("GetDurationMs", GetDurationMs);
		L.RegFunction("Clear", Clear);
		// Lua creates instances by calling GameVideoUI.New(); the callback below accepts that form
		// only.
		L.RegFunction("New", _CreatePelvaVio_GameVideoUI);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePelvaVio_GameVideoUI(IntPtr L)
	{
		try
		{
			// The stack height is the number of arguments Lua passed. For example, New() gives 0
			// and builds an object, while New(1) gives 1 and reaches luaL_throw.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameVideoUI obj = new PelvaVio.GameVideoUI();
				// The new object is left on the stack, and returning 1 tells Lua that one value
				// was produced.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameVideoUI.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetEventCallBack(IntPtr L)
    {
        try
        {
            // The count includes the object itself, so obj:SetEventCallBack(f) arrives as 2
            // arguments and any other count raises an error.
            ToLua.CheckArgsCount(L, 2);
            PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
            // CheckDelegate turns the Lua function in slot 2 into an Action<int>, so the component
            // can call back into Lua with an integer.
            System.Action<int> arg0 = ToLua.CheckDelegate<System.Action<int>>(L, 2);
            obj.SetEventCallBack(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetNativeSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			obj.SetNativeSize();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEventPlayCGEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			// Here the Lua function becomes a UnityAction, which takes no arguments, instead of
			// the Action<int> used by SetEventCallBack.
			UnityEngine.Events.UnityAction arg0 = ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.SetEventPlayCGEnd(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayCG(IntPtr L)
	{
		try
		{
			// The overload is picked by argument count. For example, obj:PlayCG(loc, "x") gives 3
			// and calls PlayCG(loc, "x", true), while adding false gives 4 and passes that false
			// through.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
				// The file location comes from slot 2 as a boxed enum of the given type and is
				// then unboxed, so slot 2 must hold that enum value.
				RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation arg0 = (RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation)ToLua.CheckObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation));
				string arg1 = ToLua.CheckString(L, 3);
				obj.PlayCG(arg0, arg1, true);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
				RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation arg0 = (RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation)ToLua.CheckObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation));
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.PlayCG(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.GameVideoUI.PlayCG");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenVideoFromFile(IntPtr L)
	{
		try
		{
			// There are three forms. A count of 3 uses true and false for the two flags, 4 takes
			// the first flag from Lua and keeps false, and 5 takes both from Lua. Any other count
			// raises an error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
				RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation arg0 = (RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation)ToLua.CheckObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation));
				string arg1 = ToLua.CheckString(L, 3);
				bool o = obj.OpenVideoFromFile(arg0, arg1, true, false);
				// The bool result from the component goes back to Lua as a boolean, so each of the
				// three forms returns one value.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
				RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation arg0 = (RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation)ToLua.CheckObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation));
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool o = obj.OpenVideoFromFile(arg0, arg1, arg2, false);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
				RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation arg0 = (RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation)ToLua.CheckObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation));
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				bool o = obj.OpenVideoFromFile(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.GameVideoUI.OpenVideoFromFile");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			obj.Play();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			obj.Pause();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			obj.Stop();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Rewind(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			obj.Rewind();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Seek(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			// The Lua number is read as a double and narrowed to float before the seek.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Seek(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurrentTimeMs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			// The float time is widened back to a Lua number; no unit conversion happens in this
			// wrapper.
			float o = obj.GetCurrentTimeMs();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetDurationMs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			float o = obj.GetDurationMs();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameVideoUI obj = (PelvaVio.GameVideoUI)ToLua.CheckObject<PelvaVio.GameVideoUI>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
