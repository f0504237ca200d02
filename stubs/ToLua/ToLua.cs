// Stands in for ToLua's LuaInterface: the ToLua Check/To/Push family, TypeChecker and LuaMisc.
using System;
using System.Collections.Generic;
using System.Linq;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
	/// <summary>
	/// Values between C# and Lua. C# objects are userdata of their class; numbers, strings and booleans are Lua
	/// values; Vector2/3/4, Quaternion, Color, Ray, Bounds and LayerMask are plain tables ({x=,y=,z=}, {r=,g=,b=,a=},
	/// {origin=,direction=}, {center=,extents=}, {value=}) given the metatable of the global of that name when the
	/// Lua libs define one; arrays are sequences (1-based); byte[] is a Lua string.
	/// </summary>
	public static class ToLua
	{
		public static void CheckArgsCount(IntPtr L, int count)
		{
			int c = LuaDLL.lua_gettop(L);
			if (c != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", c));
		}

		public static object ToObject(IntPtr L, int stackPos)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			return s.GetObject(LuaDLL.UserId(l, stackPos));
		}

		public static object CheckObject<T>(IntPtr L, int stackPos) => CheckObject(L, stackPos, typeof(T));

		/// <summary>nil gives null; a userdata must hold a t; an enum also takes a number, a List&lt;T&gt; a Lua sequence.</summary>
		public static object CheckObject(IntPtr L, int stackPos, Type type)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			LuaType t = l.Type(stackPos);
			if (t == LuaType.Nil) return null;
			if (t == LuaType.UserData)
			{
				object o = s.GetObject(LuaDLL.UserId(l, stackPos));
				if (o == null || type.IsInstanceOfType(o)) return o;
			}
			else if (t == LuaType.Number && type.IsEnum) return Enum.ToObject(type, (long)l.ToNumber(stackPos));
			else if (t == LuaType.Table && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				return Activator.CreateInstance(type, CheckArray(L, stackPos, type.GetGenericArguments()[0].MakeArrayType()));
			throw LuaDLL.TypeError(l, stackPos, LuaMisc.GetTypeName(type));
		}

		public static string CheckString(IntPtr L, int stackPos)
		{
			LuaState.Get(L, out Lua l);
			switch (l.Type(stackPos))
			{
				case LuaType.Nil: return null;
				case LuaType.String: return LuaDLL.ToStr(l, stackPos);
				case LuaType.UserData: return (string)CheckObject(L, stackPos, typeof(string));
			}
			throw LuaDLL.TypeError(l, stackPos, "string");
		}

		public static string ToString(IntPtr L, int stackPos)
		{
			LuaState.Get(L, out Lua l);
			LuaType t = l.Type(stackPos);
			if (t == LuaType.String) return LuaDLL.ToStr(l, stackPos);
			return t == LuaType.UserData ? ToObject(L, stackPos) as string : null;
		}

		public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos) => (LuaFunction)CheckRef(L, stackPos, LuaType.Function);
		public static LuaTable CheckLuaTable(IntPtr L, int stackPos) => (LuaTable)CheckRef(L, stackPos, LuaType.Table);

		static LuaBaseRef CheckRef(IntPtr L, int stackPos, LuaType want)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			LuaType t = l.Type(stackPos);
			if (t == LuaType.Nil) return null;
			if (t != want) throw LuaDLL.TypeError(l, stackPos, l.TypeName(want));
			return s.ToRef(l, stackPos, want == LuaType.Table);
		}

		public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
		{
			LuaState.Get(L, out Lua l);
			switch (l.Type(stackPos))
			{
				case LuaType.Nil: return null;
				case LuaType.String: return l.ToBuffer(stackPos, false);
				case LuaType.UserData: return (byte[])CheckObject(L, stackPos, typeof(byte[]));
			}
			throw LuaDLL.TypeError(l, stackPos, "string");
		}

		public static string[] CheckStringArray(IntPtr L, int stackPos) => (string[])CheckArray(L, stackPos, typeof(string[]));
		public static T[] CheckObjectArray<T>(IntPtr L, int stackPos) => (T[])CheckArray(L, stackPos, typeof(T[]));

		/// <summary>A Lua sequence (or a userdata holding the array) as a C# array.</summary>
		static Array CheckArray(IntPtr L, int stackPos, Type arrayType)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			LuaType t = l.Type(stackPos);
			if (t != LuaType.Table) return (Array)CheckObject(L, stackPos, arrayType);
			stackPos = l.AbsIndex(stackPos);
			Type et = arrayType.GetElementType();
			Array a = Array.CreateInstance(et, (int)l.RawLen(stackPos));
			for (int i = 0; i < a.Length; i++)
			{
				l.RawGetInteger(stackPos, i + 1);
				try { a.SetValue(ToType(l, s, l.GetTop(), et), i); }
				catch (LuaException) { throw new LuaException(string.Format("bad argument #{0} ({1} expected, got table)", stackPos, LuaMisc.GetTypeName(arrayType))); }
				finally { l.Pop(1); }
			}
			return a;
		}

		public static T CheckDelegate<T>(IntPtr L, int stackPos) where T : class => (T)(object)CheckDelegate(typeof(T), L, stackPos);

		/// <summary>A Lua function becomes a delegate of type t through DelegateFactory; a userdata must hold one.</summary>
		internal static Delegate CheckDelegate(Type t, IntPtr L, int stackPos)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			switch (l.Type(stackPos))
			{
				case LuaType.Nil: return null;
				case LuaType.Function: return DelegateFactory.CreateDelegate(t, (LuaFunction)s.ToRef(l, stackPos, false));
				case LuaType.UserData: return (Delegate)CheckObject(L, stackPos, t);
			}
			throw LuaDLL.TypeError(l, stackPos, LuaMisc.GetTypeName(t));
		}

		public static object ToVarObject(IntPtr L, int stackPos)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			return ToVarObject(l, s, stackPos);
		}

		public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
		{
			var list = new object[Math.Max(count, 0)];
			for (int i = 0; i < list.Length; i++) list[i] = ToVarObject(L, stackPos + i);
			return list;
		}

		public static Vector2 ToVector2(IntPtr L, int stackPos) => To<Vector2>(L, stackPos);
		public static Vector3 ToVector3(IntPtr L, int stackPos) => To<Vector3>(L, stackPos);
		public static Quaternion ToQuaternion(IntPtr L, int stackPos) => To<Quaternion>(L, stackPos);
		public static Color ToColor(IntPtr L, int stackPos) => To<Color>(L, stackPos);

		static T To<T>(IntPtr L, int stackPos) where T : struct
		{
			LuaState s = LuaState.Get(L, out Lua l);
			return ReadStruct(l, s, stackPos, typeof(T)) is T v ? v : default;
		}

		public static void Push(IntPtr L, object o)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			PushVar(l, s, o);
		}

		/// <summary>Pushes o as userdata of its class (nil for null).</summary>
		public static void PushObject(IntPtr L, object o)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			if (o == null) l.PushNil();
			else s.PushUserObject(l, o);
		}

		public static void PushSealed<T>(IntPtr L, T o) => PushObject(L, o);

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		public static int op_ToString(IntPtr L)
		{
			try
			{
				object obj = ToObject(L, 1);
				LuaDLL.lua_pushstring(L, obj != null ? obj.ToString() : "null");
				return 1;
			}
			catch (Exception e)
			{
				return LuaDLL.toluaL_exception(L, e);
			}
		}

		// ---- conversions shared by LuaFunction, LuaTable and TypeChecker ----

		static readonly string[] structNames = { "Vector3", "Vector2", "Vector4", "Quaternion", "Color", "Ray", "Bounds", "LayerMask" };
		static readonly Type[] structTypes = { typeof(Vector3), typeof(Vector2), typeof(Vector4), typeof(Quaternion), typeof(Color), typeof(Ray), typeof(Bounds), typeof(LayerMask) };

		internal static bool IsLuaStruct(Type t) => Array.IndexOf(structTypes, t) >= 0;

		internal static void PushVar(Lua l, LuaState s, object o)
		{
			switch (o)
			{
				case null: l.PushNil(); return;
				case string str: LuaDLL.PushStr(l, str); return;
				case bool b: l.PushBoolean(b); return;
				case double d: LuaDLL.PushNum(l, d); return;
				case float f: LuaDLL.PushNum(l, f); return;
				case IntPtr p: l.PushLightUserData(p); return;
				case Enum _:
					if (s.IsRegistered(o.GetType())) s.PushUserObject(l, o);
					else l.PushInteger(Convert.ToInt64(o));
					return;
				case LuaBaseRef r:
					if (r.IsAlive) s.PushRef(l, r.GetReference());
					else l.PushNil();
					return;
				case Vector3 v: NewStruct(l, 0, 3, "x", v.x, "y", v.y, "z", v.z); return;
				case Vector2 v: NewStruct(l, 1, 2, "x", v.x, "y", v.y); return;
				case Vector4 v: NewStruct(l, 2, 4, "x", v.x, "y", v.y, "z", v.z, "w", v.w); return;
				case Quaternion q: NewStruct(l, 3, 4, "x", q.x, "y", q.y, "z", q.z, "w", q.w); return;
				case Color c: NewStruct(l, 4, 4, "r", c.r, "g", c.g, "b", c.b, "a", c.a); return;
				case LayerMask m: NewStruct(l, 7, 1, "value", m.value); return;
				case Ray ray:
					NewStruct(l, 5, 2);
					SetVar(l, s, "origin", ray.origin);
					SetVar(l, s, "direction", ray.direction);
					return;
				case Bounds bd:
					NewStruct(l, 6, 2);
					SetVar(l, s, "center", bd.center);
					SetVar(l, s, "extents", bd.extents);
					return;
				case byte[] bytes: l.PushBuffer(bytes); return;
				case Array a:
					l.CreateTable(a.Length, 0);
					for (int i = 0; i < a.Length; i++)
					{
						PushVar(l, s, a.GetValue(i));
						l.RawSetInteger(-2, i + 1);
					}
					return;
				case UnityEngine.Object uo:
					if (uo == null) l.PushNil();
					else s.PushUserObject(l, o);
					return;
			}
			// A ulong becomes a Lua integer with its bits kept, so 18446744073709551615 reads back
			// in Lua as -1, and other primitives become Lua integers through Convert.ToInt64.
			// ToLua instead pushes 64-bit integers as its own int64 and uint64 values.
			if (o is ulong u) l.PushInteger(unchecked((long)u));
			else if (o.GetType().IsPrimitive) l.PushInteger(Convert.ToInt64(o));
			else s.PushUserObject(l, o);
		}

		// a table with the metatable of the global structNames[kind] (when there is one) and the number fields
		static void NewStruct(Lua l, int kind, int n, params object[] fields)
		{
			l.CreateTable(0, n);
			l.PushGlobalTable();
			l.PushString(structNames[kind]);
			if (l.RawGet(-2) == LuaType.Table) { l.SetMetaTable(-3); l.Pop(1); }
			else l.Pop(2);
			for (int i = 0; i < fields.Length; i += 2)
			{
				l.PushString((string)fields[i]);
				LuaDLL.PushNum(l, Convert.ToDouble(fields[i + 1]));
				l.RawSet(-3);
			}
		}

		static void SetVar(Lua l, LuaState s, string k, object v)
		{
			l.PushString(k);
			PushVar(l, s, v);
			l.RawSet(-3);
		}

		internal static object ToVarObject(Lua l, LuaState s, int pos)
		{
			pos = l.AbsIndex(pos);
			switch (l.Type(pos))
			{
				case LuaType.Number: return l.ToNumber(pos);
				case LuaType.String: return LuaDLL.ToStr(l, pos);
				case LuaType.Boolean: return l.ToBoolean(pos);
				case LuaType.Function: return s.ToRef(l, pos, false);
				case LuaType.UserData: return s.GetObject(LuaDLL.UserId(l, pos));
				case LuaType.LightUserData: return l.ToUserData(pos);
				case LuaType.Table:
					int kind = StructKind(l, pos);
					return kind >= 0 ? ReadStruct(l, s, pos, structTypes[kind]) : s.ToRef(l, pos, true);
			}
			return null;
		}

		// which global (Vector3, Color, ...) is the metatable of the table at pos, or -1
		static int StructKind(Lua l, int pos)
		{
			if (!l.GetMetaTable(pos)) return -1;
			l.PushGlobalTable();
			int kind = -1;
			for (int i = 0; i < structNames.Length && kind < 0; i++)
			{
				l.PushString(structNames[i]);
				l.RawGet(-2);
				if (l.RawEqual(-1, -3)) kind = i;
				l.Pop(1);
			}
			l.Pop(2);
			return kind;
		}

		static float Num(Lua l, int t, string k)
		{
			l.PushString(k);
			l.RawGet(t);
			float f = (float)l.ToNumber(-1);
			l.Pop(1);
			return f;
		}

		static Vector3 Vec(Lua l, LuaState s, int t, string k)
		{
			l.PushString(k);
			l.RawGet(t);
			Vector3 v = ReadStruct(l, s, l.GetTop(), typeof(Vector3)) is Vector3 r ? r : default;
			l.Pop(1);
			return v;
		}

		/// <summary>The struct of type t read from a table's fields (or unboxed from a userdata); null when neither.</summary>
		internal static object ReadStruct(Lua l, LuaState s, int pos, Type t)
		{
			pos = l.AbsIndex(pos);
			if (l.Type(pos) == LuaType.UserData)
			{
				object o = s.GetObject(LuaDLL.UserId(l, pos));
				return o != null && o.GetType() == t ? o : null;
			}
			if (t == typeof(LayerMask) && l.Type(pos) == LuaType.Number) return (LayerMask)(int)l.ToNumber(pos);
			if (l.Type(pos) != LuaType.Table) return null;
			if (t == typeof(Vector3)) return new Vector3(Num(l, pos, "x"), Num(l, pos, "y"), Num(l, pos, "z"));
			if (t == typeof(Vector2)) return new Vector2(Num(l, pos, "x"), Num(l, pos, "y"));
			if (t == typeof(Vector4)) return new Vector4(Num(l, pos, "x"), Num(l, pos, "y"), Num(l, pos, "z"), Num(l, pos, "w"));
			if (t == typeof(Quaternion)) return new Quaternion(Num(l, pos, "x"), Num(l, pos, "y"), Num(l, pos, "z"), Num(l, pos, "w"));
			if (t == typeof(Color)) return new Color(Num(l, pos, "r"), Num(l, pos, "g"), Num(l, pos, "b"), Num(l, pos, "a"));
			if (t == typeof(LayerMask)) return (LayerMask)(int)Num(l, pos, "value");
			if (t == typeof(Ray)) return new Ray(Vec(l, s, pos, "origin"), Vec(l, s, pos, "direction"));
			if (t == typeof(Bounds))
			{
				Vector3 e = Vec(l, s, pos, "extents");
				return new Bounds(Vec(l, s, pos, "center"), new Vector3(e.x * 2, e.y * 2, e.z * 2));
			}
			return null;
		}

		/// <summary>The value at pos as a t, or a LuaException (what ToLua's CheckXxx give for each type).</summary>
		internal static object ToType(Lua l, LuaState s, int pos, Type t)
		{
			IntPtr L = l.Handle;
			if (t == typeof(object)) return ToVarObject(l, s, pos);
			if (t == typeof(string)) return CheckString(L, pos);
			if (t == typeof(bool)) return LuaDLL.luaL_checkboolean(L, pos);
			if (t.IsEnum) return CheckObject(L, pos, t);
			if (t.IsPrimitive)
			{
				double d = LuaDLL.luaL_checknumber(L, pos);
				return t == typeof(float) || t == typeof(double) ? Convert.ChangeType(d, t) : Convert.ChangeType(Math.Truncate(d), t);
			}
			if (t == typeof(LuaFunction)) return CheckLuaFunction(L, pos);
			if (t == typeof(LuaTable)) return CheckLuaTable(L, pos);
			if (t == typeof(byte[])) return CheckByteBuffer(L, pos);
			if (IsLuaStruct(t)) return ReadStruct(l, s, pos, t) ?? throw LuaDLL.TypeError(l, pos, LuaMisc.GetTypeName(t));
			if (typeof(Delegate).IsAssignableFrom(t)) return CheckDelegate(t, L, pos);
			if (t.IsArray) return CheckArray(L, pos, t);
			return CheckObject(L, pos, t);
		}
	}

	public static class TypeChecker
	{
		public static bool CheckTypes<T1>(IntPtr L, int begin) => CheckType(typeof(T1), L, begin);
		public static bool CheckTypes<T1, T2>(IntPtr L, int begin) => CheckType(typeof(T1), L, begin) && CheckType(typeof(T2), L, begin + 1);

		/// <summary>A Lua function, nil, or a userdata holding a delegate of type t.</summary>
		public static bool CheckDelegateType(Type type, IntPtr L, int pos)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			switch (l.Type(pos))
			{
				case LuaType.Nil:
				case LuaType.Function: return true;
				case LuaType.UserData:
					object o = s.GetObject(LuaDLL.UserId(l, pos));
					return o == null || type.IsInstanceOfType(o);
			}
			return false;
		}

		/// <summary>Whether the value at pos could be read as a t (chooses between a method's overloads).</summary>
		static bool CheckType(Type t, IntPtr L, int pos)
		{
			LuaState s = LuaState.Get(L, out Lua l);
			if (t == typeof(object)) return l.Type(pos) != LuaType.None;
			switch (l.Type(pos))
			{
				case LuaType.Nil: return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
				case LuaType.Number: return (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr)) || t.IsEnum || t == typeof(LayerMask);
				case LuaType.String: return t == typeof(string) || t == typeof(byte[]);
				case LuaType.Boolean: return t == typeof(bool);
				case LuaType.Table: return t == typeof(LuaTable) || t.IsArray || ToLua.IsLuaStruct(t);
				case LuaType.Function: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
				case LuaType.LightUserData: return t == typeof(IntPtr);
				case LuaType.UserData:
					object o = s.GetObject(LuaDLL.UserId(l, pos));
					return o == null ? !t.IsValueType : t.IsInstanceOfType(o);
			}
			return false;
		}
	}

	public static class LuaMisc
	{
		static readonly Dictionary<Type, string> aliases = new Dictionary<Type, string>
		{
			{ typeof(int), "int" }, { typeof(float), "float" }, { typeof(double), "double" }, { typeof(bool), "bool" },
			{ typeof(string), "string" }, { typeof(long), "long" }, { typeof(uint), "uint" }, { typeof(ulong), "ulong" },
			{ typeof(short), "short" }, { typeof(ushort), "ushort" }, { typeof(byte), "byte" }, { typeof(sbyte), "sbyte" },
			{ typeof(char), "char" }, { typeof(object), "object" }, { typeof(void), "void" },
		};

		/// <summary>The C# spelling of t: "System.Action<int, string>", "UnityEngine.GameObject[]", "Outer.Inner".</summary>
		public static string GetTypeName(Type t)
		{
			if (t.IsArray) return GetTypeName(t.GetElementType()) + "[]";
			if (t.IsByRef) return GetTypeName(t.GetElementType());
			if (aliases.TryGetValue(t, out string alias)) return alias;
			if (t.IsGenericType)
				return ShortName(t.GetGenericTypeDefinition(), true) + "<" + string.Join(", ", t.GetGenericArguments().Select(GetTypeName)) + ">";
			return (t.FullName ?? t.Name).Replace('+', '.');
		}

		/// <summary>t's name without the generic arity (with its namespace and outer types when full).</summary>
		internal static string ShortName(Type t, bool full = false)
		{
			string n = full ? (t.FullName ?? t.Name).Replace('+', '.') : t.Name;
			int i = n.IndexOf('`');
			return i < 0 ? n : n.Substring(0, i);
		}
	}
}
