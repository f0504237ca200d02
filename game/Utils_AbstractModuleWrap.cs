/*
 * Makes Utils.AbstractModule usable from Lua through ToLua. Register declares the class with
 * Start, Update, Dispose, a __tostring metamethod and a read-only Enable property, all between
 * BeginClass and EndClass. Each callback takes its target object from Lua stack slot 1, calls the
 * managed member, and turns any exception into a Lua error.
 */
using System;

public class Utils_AbstractModuleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Utils.AbstractModule), typeof(System.Object),null);
		L.RegFunction("Start", new LuaInterface.LuaCSFunction(Start));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(Update));
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(Dispose));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A null setter means Lua scripts can read Enable but not assign it.
		L.RegVar("Enable", new LuaInterface.LuaCSFunction(get_Enable), null);
		L.EndClass();

	}
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	
    static int Start(IntPtr L)
    {
        try
        {
            // Exactly one argument, the module itself, is required, so Lua must call it as
            // module:Start(). A wrong count or type throws and is reported by the catch.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            Utils.AbstractModule obj = (Utils.AbstractModule)LuaInterface.ToLua.CheckObject<Utils.AbstractModule>(L, 1);
            obj.Start();
            // Zero tells Lua that no return values were pushed.
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	
    static int Update(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            Utils.AbstractModule obj = (Utils.AbstractModule)LuaInterface.ToLua.CheckObject<Utils.AbstractModule>(L, 1);
            obj.Update();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	
    static int Dispose(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            Utils.AbstractModule obj = (Utils.AbstractModule)LuaInterface.ToLua.CheckObject<Utils.AbstractModule>(L, 1);
            obj.Dispose();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	
    static int get_Enable(IntPtr L)
    {
        // Declared outside the try so the catch can pass it to toluaL_exception to report a nil
        // target.
        object o = null;

        try
        {
            // Unlike CheckObject, this does no type check, so a wrong type fails at the cast below
            // and is caught.
            o = LuaInterface.ToLua.ToObject(L, 1);
            Utils.AbstractModule obj = (Utils.AbstractModule)o;
            System.Boolean ret = obj.Enable;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            // One value, the pushed boolean, is returned to Lua.
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Enable on a nil value");
        }
    }
}
