namespace LuaInterface
{
    using System;

#if (UNITY_IPHONE || UNITY_TVOS || UNITY_WEBGL) && !UNITY_EDITOR
	using IntPtr = System.UInt32;
#else
	using IntPtr = System.IntPtr;
#endif


    public enum LuaThreadStatus
    {
        LUA_YIELD = 1,
        LUA_ERRRUN,
        LUA_ERRSYNTAX,
        LUA_ERRMEM,
        LUA_ERRERR,
    }
}
