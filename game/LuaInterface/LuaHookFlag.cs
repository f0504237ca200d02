namespace LuaInterface
{
    using System;

#if (UNITY_IPHONE || UNITY_TVOS || UNITY_WEBGL) && !UNITY_EDITOR
	using IntPtr = System.UInt32;
#else
	using IntPtr = System.IntPtr;
#endif


    public enum LuaHookFlag
    {
        LUA_HOOKCALL,
        LUA_HOOKRET,
        LUA_HOOKLINE,
        LUA_HOOKCOUNT,
        LUA_HOOKTAILRET
    }
}
