namespace LuaInterface
{
    using System;

#if (UNITY_IPHONE || UNITY_TVOS || UNITY_WEBGL) && !UNITY_EDITOR
	using IntPtr = System.UInt32;
#else
	using IntPtr = System.IntPtr;
#endif

    #region calbacks

    public delegate void LuaHookFunc(IntPtr L, ref Lua_Debug ar);

    #endregion
}
