/*
 * Exposes GameTree to Lua through ToLua bindings. Register declares the class with GameUIComponent
 * as its base and binds each Lua-visible name to a static callback, so Lua can only call New or
 * the methods after Register has run on that state. Every callback follows the same path: it
 * checks the Lua argument count, takes the GameTree from stack slot 1, converts the remaining
 * slots, calls the matching GameTree member and returns how many values it pushed. A C# exception
 * thrown on the way is caught and turned into a Lua error rather than crossing the native
 * boundary.
 */
using System;
using LuaInterface;
using PelvaVio;

public class PelvaVio_GameTreeWrap
{
    public PelvaVio_GameTreeWrap()
    {
    }

    /// <summary>
    /// BeginClass and EndClass bracket the entries, so each RegFunction call must stay between them
    /// to be attached to the GameTree class.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(GameTree), typeof(GameUIComponent), null);
        L.RegFunction("AddRoot", new LuaCSFunction(PelvaVio_GameTreeWrap.AddRoot));
        L.RegFunction("Clear", new LuaCSFunction(PelvaVio_GameTreeWrap.Clear));
        L.RegFunction("RemoveChild", new LuaCSFunction(PelvaVio_GameTreeWrap.RemoveChild));
        L.RegFunction("Refresh", new LuaCSFunction(PelvaVio_GameTreeWrap.Refresh));
        L.RegFunction("SetExpand", new LuaCSFunction(PelvaVio_GameTreeWrap.SetExpand));
        L.RegFunction("SetHorizontalItemSpace", new LuaCSFunction(PelvaVio_GameTreeWrap.SetHorizontalItemSpace));
        L.RegFunction("ClearCheckState", new LuaCSFunction(PelvaVio_GameTreeWrap.ClearCheckState));
        L.RegFunction("MoveToItem", new LuaCSFunction(PelvaVio_GameTreeWrap.MoveToItem));
        L.RegFunction("Dispose", new LuaCSFunction(PelvaVio_GameTreeWrap.Dispose));
        L.RegFunction("New", new LuaCSFunction(PelvaVio_GameTreeWrap._CreatePelvaVio_GameTree));
        // Lets Lua's tostring work on a GameTree by handing it to ToLua's shared conversion.
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the static method as a native callback, which ahead-of-time compiled
    /// platforms need before Lua can call it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreatePelvaVio_GameTree(IntPtr L)
    {
        int result;
        try
        {
            int count = LuaDLL.lua_gettop(L);
            // New takes no arguments. GameTree.New() builds a tree, but GameTree:New() passes the
            // class table as one argument and falls through to the Lua error.
            if (count == 0)
            {
                GameTree o = new GameTree();
                ToLua.PushObject(L, o);
                result = 1;
            }
            else
            {
                result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameTree.New");
            }
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        // The returned int is the number of results left on the Lua stack: 1 after pushing the new
        // object.
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AddRoot(IntPtr L)
    {
        int result;
        try
        {
            // The count includes the GameTree itself, so tree:AddRoot(id, text) supplies three
            // stack slots, and any other count raises a Lua error.
            ToLua.CheckArgsCount(L, 3);
            GameTree gameTree = (GameTree)ToLua.CheckObject<GameTree>(L, 1);
            // luaL_checknumber yields a double and the cast truncates toward zero, so a Lua value
            // of 2.9 arrives as id 2, while a non-numeric value raises a Lua error.
            int resid = (int)LuaDLL.luaL_checknumber(L, 2);
            string content = ToLua.CheckString(L, 3);
            CALTATRA.TreeItem obj = gameTree.AddRoot(resid, content);
            // The new item goes back to Lua as userdata, and RemoveChild and MoveToItem accept
            // that value as their second argument.
            ToLua.Push(L, (UnityEngine.Object)obj);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Clear(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            GameTree gameTree = (GameTree)ToLua.CheckObject<GameTree>(L, 1);
            gameTree.Clear();
            // Returning zero means the Lua call yields no values.
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RemoveChild(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            GameTree gameTree = (GameTree)ToLua.CheckObject<GameTree>(L, 1);
            // The item must be a CALTATRA.TreeItem userdata, such as the value AddRoot returns; any
            // other type raises a Lua error.
            CALTATRA.TreeItem item = (CALTATRA.TreeItem)ToLua.CheckObject<CALTATRA.TreeItem>(L, 2);
            gameTree.RemoveChild(item);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Refresh(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            GameTree gameTree = (GameTree)ToLua.CheckObject<GameTree>(L, 1);
            gameTree.Refresh();
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetExpand(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            GameTree gameTree = (GameTree)ToLua.CheckObject<GameTree>(L, 1);
            // luaL_checkboolean requires an actual boolean, so nil or a number raises a Lua error
            // instead of counting as false.
            bool expand = LuaDLL.luaL_checkboolean(L, 2);
            gameTree.SetExpand(expand);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetHorizontalItemSpace(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            GameTree gameTree = (GameTree)ToLua.CheckObject<GameTree>(L, 1);
            // The same truncation as AddRoot's id applies here, so 10.7 becomes a spacing of 10.
            int hspace = (int)LuaDLL.luaL_checknumber(L, 2);
            gameTree.SetHorizontalItemSpace(hspace);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ClearCheckState(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            GameTree gameTree = (GameTree)ToLua.CheckObject<GameTree>(L, 1);
            gameTree.ClearCheckState();
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int MoveToItem(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            GameTree gameTree = (GameTree)ToLua.CheckObject<GameTree>(L, 1);
            // The argument has to be a TreeItem userdata, such as one returned by AddRoot.
            CALTATRA.TreeItem move2Item = (CALTATRA.TreeItem)ToLua.CheckObject<CALTATRA.TreeItem>(L, 2);
            gameTree.MoveToItem(move2Item);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Dispose(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            GameTree gameTree = (GameTree)ToLua.CheckObject<GameTree>(L, 1);
            gameTree.Dispose();
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }
}
