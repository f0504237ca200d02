// Stands in for ToLua's DelegateTraits<T>: makes a delegate of type T from a Lua function (with a table as self) through DelegateFactory.
using System;

namespace LuaInterface
{
	public static class DelegateTraits<T>
	{
		public static Delegate Create(LuaFunction func) { return DelegateFactory.CreateDelegate(typeof(T), func); }
		public static Delegate Create(LuaFunction func, LuaTable self) { return DelegateFactory.CreateDelegate(typeof(T), func, self); }
	}
}
