namespace LuaInterface
{
	using System;
	using UnityEngine;

#if (UNITY_IPHONE || UNITY_TVOS || UNITY_WEBGL) && !UNITY_EDITOR
	using IntPtr = System.UInt32;
#else
	using IntPtr = System.IntPtr;
#endif

	#region calbacks

	public delegate int LuaCSFunction(IntPtr luaState);

	#endregion
}
