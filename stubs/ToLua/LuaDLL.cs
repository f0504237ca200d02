// Stands in for ToLua's LuaInterface: LuaDLL (the Lua C API as the wraps call it), LuaException and the attributes.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
	/// <summary>
	/// The C API calls of the wraps, over KeraLua. Nothing here raises a Lua error from C#: the check functions
	/// throw LuaException (which the wraps' catch hands to toluaL_exception), and toluaL_exception/luaL_throw
	/// leave an error marker and the message, which the Lua closure around every C# function raises with error().
	/// </summary>
	public static class LuaDLL
	{
		public static int lua_gettop(IntPtr L) { LuaState.Get(L, out Lua l); return l.GetTop(); }
		public static void lua_pushboolean(IntPtr L, bool value) { LuaState.Get(L, out Lua l); l.PushBoolean(value); }
		public static void lua_pushnumber(IntPtr L, double number) { LuaState.Get(L, out Lua l); PushNum(l, number); }
		public static void lua_pushinteger(IntPtr L, long n) { LuaState.Get(L, out Lua l); l.PushInteger(n); }
		public static void lua_pushstring(IntPtr L, string str) { LuaState.Get(L, out Lua l); PushStr(l, str); }
		public static void tolua_pushint64(IntPtr L, long n) { LuaState.Get(L, out Lua l); l.PushInteger(n); }
		public static double lua_tonumber(IntPtr L, int idx) { LuaState.Get(L, out Lua l); return l.ToNumber(idx); }
		public static int lua_isuserdata(IntPtr L, int idx)
		{
			LuaState.Get(L, out Lua l);
			LuaType t = l.Type(idx);
			return t == LuaType.UserData || t == LuaType.LightUserData ? 1 : 0;
		}

		public static double luaL_checknumber(IntPtr L, int stackPos)
		{
			LuaState.Get(L, out Lua l);
			double? d = l.ToNumberX(stackPos);
			if (d == null) throw TypeError(l, stackPos, "number");
			return d.Value;
		}

		public static bool luaL_checkboolean(IntPtr L, int stackPos)
		{
			LuaState.Get(L, out Lua l);
			if (l.Type(stackPos) != LuaType.Boolean) throw TypeError(l, stackPos, "boolean");
			return l.ToBoolean(stackPos);
		}

		public static ulong tolua_checkuint64(IntPtr L, int stackPos)
		{
			LuaState.Get(L, out Lua l);
			if (l.IsInteger(stackPos)) return (ulong)l.ToInteger(stackPos);
			if (l.Type(stackPos) == LuaType.String && ulong.TryParse(ToStr(l, stackPos), out ulong u)) return u;
			double? d = l.ToNumberX(stackPos);
			if (d == null) throw TypeError(l, stackPos, "ulong");
			return (ulong)d.Value;
		}

		/// <summary>Leaves the error marker and msg on the stack; the wrap returns the count, and the Lua side raises msg.</summary>
		public static int luaL_throw(IntPtr L, string msg)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			l.CheckStack(2);
			s.PushRef(l, s.errRef);
			PushStr(l, msg);
			return 2;
		}

		public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			return luaL_throw(L, msg ?? e.Message);
		}

		/// <summary>o is the object the wrap read: when it is nil (or a destroyed Unity object) msg is the error, else e's message.</summary>
		public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
		{
			if (o != null && !o.Equals(null)) msg = null;
			return toluaL_exception(L, e, msg);
		}

		// ---- helpers the other files share ----

		internal static void PushStr(Lua l, string s)
		{
			if (s == null) l.PushNil();
			else l.PushBuffer(Encoding.UTF8.GetBytes(s));
		}

		internal static string ToStr(Lua l, int idx)
		{
			if (l.Type(idx) != LuaType.String) return null;
			byte[] b = l.ToBuffer(idx, false);
			return b == null ? null : Encoding.UTF8.GetString(b);
		}

		/// <summary>Whole numbers cross as Lua integers, so that they print as the scripts (written for Lua 5.1) expect.</summary>
		internal static void PushNum(Lua l, double d)
		{
			if (d == Math.Floor(d) && Math.Abs(d) < 9007199254740992d) l.PushInteger((long)d);
			else l.PushNumber(d);
		}

		/// <summary>The object-cache id of a userdata made by LuaState, or 0.</summary>
		internal static int UserId(Lua l, int idx)
		{
			if (l.Type(idx) != LuaType.UserData || (long)l.RawLen(idx) != sizeof(int)) return 0;
			return Marshal.ReadInt32(l.ToUserData(idx));
		}

		internal static LuaException TypeError(Lua l, int pos, string expected)
		{
			LuaType t = l.Type(pos);
			string got = t == LuaType.None ? "no value" : l.TypeName(t);
			if (t == LuaType.UserData)
			{
				object o = LuaState.Get(l.Handle).GetObject(UserId(l, pos));
				if (o != null) got = LuaMisc.GetTypeName(o.GetType());
			}
			return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, got));
		}
	}

	public class LuaException : Exception
	{
		public LuaException(string msg, Exception e = null, int skip = 1) : base(msg, e) { }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type t) { }
	}

	public sealed class NoToLuaAttribute : Attribute { }

	/// <summary>The debug record of a hook call (LuaHookFunc); nothing reads its fields.</summary>
	public struct Lua_Debug { }
}
