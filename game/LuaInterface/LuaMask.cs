namespace LuaInterface
{
    using System;

#if (UNITY_IPHONE || UNITY_TVOS || UNITY_WEBGL) && !UNITY_EDITOR
	using IntPtr = System.UInt32;
#else
	using IntPtr = System.IntPtr;
#endif


    public enum LuaMask
    {
        LUA_MASKCALL = 1 << (int)LuaHookFlag.LUA_HOOKCALL,
        LUA_MASKRET = 1 << (int)LuaHookFlag.LUA_HOOKRET,
        LUA_MASKLINE = 1 << (int)LuaHookFlag.LUA_HOOKLINE,
        LUA_MASKCOUNT = 1 << (int)LuaHookFlag.LUA_HOOKCOUNT
    }
}
