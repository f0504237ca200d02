using System;
using System.Collections.Generic;

using UnityEngine;

using IntPtr = System.IntPtr;

namespace LuaInterface
{
/// <summary>
/// Values are distinct bits (1 and 2), so both together make 3.
/// </summary>
public static class ToLuaFlags
{
	/// <summary>
	/// KeyValue or List Return nil
	/// </summary>
	public const int INDEX_ERROR = 1;

	/// <summary>
	/// Use Int64 replace Int32
	/// </summary>
	public const int USE_INT64 = 2;
}
}
