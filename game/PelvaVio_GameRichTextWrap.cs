/// <summary>
/// Exposes PelvaVio.GameRichText to Lua through ToLua, with GameTextComponent as its base. Register
/// binds six methods, a no-argument constructor and __tostring, and adds no properties. Each
/// callback checks the exact argument count, reads self from slot 1 and the arguments after it, and
/// calls the matching member. Results that return a value push it back and report 1; the others
/// report 0. Any exception is caught and raised as a Lua error.
/// </summary>
public class PelvaVio_GameRichTextWrap
{
	public PelvaVio_GameRichTextWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// With GameTextComponent named as base, members bound for it stay reachable from a
		// GameRichText in Lua.
		L.BeginClass(typeof(PelvaVio.GameRichText),typeof(PelvaVio.GameTextComponent),null);
		L.RegFunction("AddClickHyperLink",AddClickHyperLink);
		L.RegFunction("GetAdvancedTextSize",GetAdvancedTextSize);
		L.RegFunction("IsClickHyperLinkContent",IsClickHyperLinkContent);
		L.RegFunction("SetTextureId",SetTextureId);
		L.RegFunction("SetAutoAdapt",SetAutoAdapt);
		L.RegFunction("SetAdvanceTextEnable",SetAdvanceTextEnable);
		L.RegFunction("New",_CreatePelvaVio_GameRichText);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_GameRichText(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only New() with no arguments builds an instance. Any argument leads to the
			// luaL_throw error below.
			if (count == 0)
			{
				PelvaVio.GameRichText obj = new PelvaVio.GameRichText();
				LuaInterface.ToLua.PushObject(L,obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L,"invalid arguments to ctor method: PelvaVio.GameRichText.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddClickHyperLink(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameRichText obj = (PelvaVio.GameRichText)LuaInterface.ToLua.CheckObject<PelvaVio.GameRichText>(L, 1);
			// CheckDelegate turns the Lua function in slot 2 into a UnityAction<string>, so the
			// handler receives one string argument.
			UnityEngine.Events.UnityAction<string> arg0 = (UnityEngine.Events.UnityAction<string>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
			obj.AddClickHyperLink(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAdvancedTextSize(System.IntPtr L)
	{
		try
		{
			// Four slots: self, a string, then two numbers, as in rt:GetAdvancedTextSize(text,
			// 200, 40). Each number is narrowed from double to float.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			PelvaVio.GameRichText obj = (PelvaVio.GameRichText)LuaInterface.ToLua.CheckObject<PelvaVio.GameRichText>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector2 o = obj.GetAdvancedTextSize(arg0, arg1, arg2);
			// Push sends the Vector2 result as ToLua's vector value, and returning 1 hands that
			// single result to Lua.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsClickHyperLinkContent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.GameRichText obj = (PelvaVio.GameRichText)LuaInterface.ToLua.CheckObject<PelvaVio.GameRichText>(L, 1);
			bool o = obj.IsClickHyperLinkContent();
			// The result is pushed as a Lua boolean, not as a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetTextureId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameRichText obj = (PelvaVio.GameRichText)LuaInterface.ToLua.CheckObject<PelvaVio.GameRichText>(L, 1);
			// The cast to int truncates toward zero, so 3.7 becomes texture id 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetTextureId(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAutoAdapt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameRichText obj = (PelvaVio.GameRichText)LuaInterface.ToLua.CheckObject<PelvaVio.GameRichText>(L, 1);
			// luaL_checkboolean reads slot 2 as a boolean flag. SetAdvanceTextEnable below reads
			// its flag the same way.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAutoAdapt(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAdvanceTextEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameRichText obj = (PelvaVio.GameRichText)LuaInterface.ToLua.CheckObject<PelvaVio.GameRichText>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAdvanceTextEnable(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
