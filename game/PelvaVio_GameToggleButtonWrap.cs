/// <summary>
/// Exposes GameToggleButton to Lua as a class whose base is GameCheckBox, with a New callback that
/// builds an instance only when called with no arguments and pushes it onto the Lua stack.
/// </summary>
public class PelvaVio_GameToggleButtonWrap
{
	private static LuaInterface.LuaCSFunction createFunction;
	private static LuaInterface.LuaCSFunction toStringFunction;
	public PelvaVio_GameToggleButtonWrap()
	{
	}
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.GameToggleButton), typeof(PelvaVio.GameCheckBox), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(PelvaVio_GameToggleButtonWrap._CreatePelvaVio_GameToggleButton));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePelvaVio_GameToggleButton(System.IntPtr L)
	{
		int result;
		try
		{
			// Any argument count other than zero raises a Lua error instead of constructing.
			if (LuaInterface.LuaDLL.lua_gettop(L) == 0)
			{
				PelvaVio.GameToggleButton o = new PelvaVio.GameToggleButton();
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameToggleButton.New");
			}
		}
		catch (System.Exception ex)
		{
			// Managed exceptions become a Lua error rather than escaping through the native
			// callback.
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}
}
