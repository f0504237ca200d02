using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;

/// <summary>
/// The game's one Lua state. Init (at the end of preload, once the lua bundle is searched) binds
/// the wraps and the delegate types, runs Main.lua and its Main(); before Init and after Destroy
/// the calls by name do nothing and return null. Main calls the Lua Update through CallFunction
/// each frame, which is also when the Lua references let go from C# are freed.
/// </summary>
public class LuaClient
{
    static LuaClient instance;
    public static LuaClient Instance { get { return instance ?? (instance = new LuaClient()); } }

    public bool bPreload = false;

    protected LuaState luaState = null;
    readonly List<string> userFiles = new List<string>();

    public void Init()
    {
        luaState = new LuaState();
        LuaBinder.Bind(luaState);
        DelegateFactory.Init();
        luaState.Start();
        luaState.DoFile("Main.lua");
        CallFunction("Main");
        if (userFiles.Count > 0)
            PelvaVio.Events.Common.NextFrameExecute += RunUserFiles;
    }

    public LuaFunction GetLuaFunction(string funcName)
    {
        return luaState != null ? luaState.GetFunction(funcName) : null;
    }

    public object[] CallFunction(string funcName, params object[] args)
    {
        LuaFunction func = GetLuaFunction(funcName);
        if (func == null)
            return null;
        try
        {
            return func.LazyCall(args);
        }
        finally
        {
            func.Dispose();
        }
    }

    public object[] CallFunction(LuaFunction func, params object[] args)
    {
        if (func == null || luaState == null)
            return null;
        object[] ret = func.LazyCall(args);
        luaState.Collect();
        return ret;
    }

    public object[] CallLuaFunction(LuaFunction func, params object[] args)
    {
        return func != null && luaState != null ? func.LazyCall(args) : null;
    }

    public void DoStepGC()
    {
        if (luaState != null)
        {
            luaState.LuaGC(LuaGCOptions.LUA_GCSTEP, 2000);
            luaState.Collect();
        }
    }

    public void Destroy()
    {
        if (luaState != null)
        {
            luaState.Dispose();
            luaState = null;
        }
    }

    /// <summary>
    /// Runs a Lua file of the user's (a path on disk) in the game's state: on the frame after Lua
    /// has started, or at once when it has. Its errors are logged, the game goes on.
    /// </summary>
    public void RunFile(string path)
    {
        userFiles.Add(path);
        if (luaState != null)
            RunUserFiles();
    }

    void RunUserFiles()
    {
        string[] files = userFiles.ToArray();
        userFiles.Clear();
        foreach (string path in files)
        {
            try
            {
                luaState.DoString(File.ReadAllText(path), "@" + path);
            }
            catch (Exception e)
            {
                Debug.LogError("lua " + path + ": " + e.Message);
            }
        }
    }
}
