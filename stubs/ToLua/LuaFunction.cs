// Stands in for ToLua's LuaInterface: LuaBaseRef, LuaFunction, LuaTable, LuaDictTable, LuaDelegate and EventObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
	/// <summary>
	/// A Lua value held from C# through a registry reference. One Lua function or table gives one C# object while
	/// it lives; each hand-out counts, Dispose uncounts and frees the reference at zero, and a collected object
	/// frees it at the next LuaState.Collect.
	/// </summary>
	public abstract class LuaBaseRef : IDisposable
	{
		protected int reference;
		protected LuaState luaState;
		internal int count = 1;
		internal bool disposed;

		internal LuaBaseRef(int reference, LuaState state)
		{
			this.reference = reference;
			luaState = state;
		}

		~LuaBaseRef()
		{
			if (!disposed) luaState.deadRefs.Enqueue(reference);
		}

		public void Dispose()
		{
			if (disposed || --count > 0) return;
			disposed = true;
			GC.SuppressFinalize(this);
			luaState.Unref(reference);
		}

		public bool IsAlive => !disposed && luaState.L != IntPtr.Zero;
		public LuaState GetLuaState() => luaState;
		public int GetReference() => reference;
	}

	public class LuaFunction : LuaBaseRef
	{
		struct Frame { public int oldTop, argBase, pos; }

		Frame frame = new Frame { oldTop = -1 };
		readonly Stack<Frame> outer = new Stack<Frame>();

		internal LuaFunction(int reference, LuaState state) : base(reference, state) { }

		/// <summary>Pushes the traceback handler and the function; arguments follow with Push.</summary>
		public void BeginPCall()
		{
			if (!IsAlive) throw new LuaException("the LuaFunction has been disposed");
			if (frame.oldTop != -1) outer.Push(frame);
			Lua l = luaState.lua;
			frame.oldTop = l.GetTop();
			luaState.PushRef(l, luaState.tracebackRef);
			luaState.PushRef(l, reference);
			frame.argBase = l.GetTop();
		}

		public void Push(object o) => ToLua.PushVar(luaState.lua, luaState, o);

		public void PushArgs(object[] args)
		{
			if (args != null) foreach (object o in args) Push(o);
		}

		/// <summary>Calls in protected mode; a Lua error ends the call and comes back as a LuaException.</summary>
		public void PCall()
		{
			Lua l = luaState.lua;
			if (l.PCall(l.GetTop() - frame.argBase, -1, frame.oldTop + 1) != LuaStatus.OK)
			{
				string err = LuaDLL.ToStr(l, -1) ?? "error object is a " + l.TypeName(l.Type(-1));
				EndPCall();
				throw new LuaException(err);
			}
			frame.pos = frame.oldTop + 2;
		}

		// the results, in order
		public double CheckNumber() => LuaDLL.luaL_checknumber(luaState.L, frame.pos++);
		public bool CheckBoolean() => LuaDLL.luaL_checkboolean(luaState.L, frame.pos++);
		public string CheckString() => ToLua.CheckString(luaState.L, frame.pos++);

		R CheckValue<R>()
		{
			object o = ToLua.ToType(luaState.lua, luaState, frame.pos++, typeof(R));
			return o == null ? default : (R)o;
		}

		public void EndPCall()
		{
			if (frame.oldTop != -1) luaState.lua.SetTop(frame.oldTop);
			frame = outer.Count > 0 ? outer.Pop() : new Frame { oldTop = -1 };
		}

		public void Call()
		{
			BeginPCall();
			PCall();
			EndPCall();
		}

		public void Call<T1>(T1 arg1)
		{
			BeginPCall();
			Push(arg1);
			PCall();
			EndPCall();
		}

		public R Invoke<T1, R>(T1 arg1)
		{
			BeginPCall();
			Push(arg1);
			PCall();
			R ret = CheckValue<R>();
			EndPCall();
			return ret;
		}

		public R Invoke<T1, T2, R>(T1 arg1, T2 arg2)
		{
			BeginPCall();
			Push(arg1);
			Push(arg2);
			PCall();
			R ret = CheckValue<R>();
			EndPCall();
			return ret;
		}

		/// <summary>Calls with args and returns every result (numbers as double, tables as LuaTable, ...).</summary>
		public object[] LazyCall(params object[] args)
		{
			BeginPCall();
			PushArgs(args);
			PCall();
			Lua l = luaState.lua;
			var ret = new object[l.GetTop() - frame.pos + 1];
			for (int i = 0; i < ret.Length; i++) ret[i] = ToLua.ToVarObject(l, luaState, frame.pos + i);
			EndPCall();
			return ret;
		}
	}

	public class LuaTable : LuaBaseRef
	{
		internal LuaTable(int reference, LuaState state) : base(reference, state) { }

		public object this[string key] { get => Get(key); set => Set(key, value); }
		public object this[int key] { get => Get(key); set => Set(key, value); }

		object Get(object key)
		{
			Lua l = luaState.lua;
			int top = l.GetTop();
			PushField(l, key);
			object o = ToLua.ToVarObject(l, luaState, top + 1);
			l.SetTop(top);
			return o;
		}

		/// <summary>The function under name (inherited through metatables too), or null.</summary>
		public LuaFunction GetLuaFunction(string name)
		{
			Lua l = luaState.lua;
			int top = l.GetTop();
			PushField(l, name);
			LuaFunction f = l.Type(-1) == LuaType.Function ? (LuaFunction)luaState.ToRef(l, -1, false) : null;
			l.SetTop(top);
			return f;
		}

		// pushes this[key], metamethods honoured, in protected mode
		void PushField(Lua l, object key)
		{
			int top = l.GetTop();
			luaState.PushRef(l, luaState.getRef);
			luaState.PushRef(l, reference);
			ToLua.PushVar(l, luaState, key);
			if (l.PCall(2, 1, 0) != LuaStatus.OK) Fail(l, top);
		}

		void Set(object key, object value)
		{
			Lua l = luaState.lua;
			int top = l.GetTop();
			luaState.PushRef(l, luaState.setRef);
			luaState.PushRef(l, reference);
			ToLua.PushVar(l, luaState, key);
			ToLua.PushVar(l, luaState, value);
			if (l.PCall(3, 0, 0) != LuaStatus.OK) Fail(l, top);
		}

		static void Fail(Lua l, int top)
		{
			string err = LuaDLL.ToStr(l, -1);
			l.SetTop(top);
			throw new LuaException(err);
		}

		public LuaDictTable ToDictTable() => new LuaDictTable(this);
	}

	/// <summary>A table seen as key/value pairs.</summary>
	public class LuaDictTable
	{
		readonly LuaTable table;

		internal LuaDictTable(LuaTable table) { this.table = table; }

		public Hashtable ToHashtable()
		{
			var hash = new Hashtable();
			LuaState s = table.GetLuaState();
			Lua l = s.lua;
			int top = l.GetTop();
			s.PushRef(l, table.GetReference());
			l.PushNil();
			while (l.Next(top + 1))
			{
				hash[ToLua.ToVarObject(l, s, -2)] = ToLua.ToVarObject(l, s, -1);
				l.Pop(1);
			}
			l.SetTop(top);
			return hash;
		}
	}

	/// <summary>The target of a delegate made from a Lua function (DelegateFactory's *_Event classes derive from it).</summary>
	public abstract class LuaDelegate
	{
		public LuaFunction func = null;
		public LuaTable self = null;
		public MethodInfo method = null;

		public LuaDelegate(LuaFunction func) { this.func = func; }

		public LuaDelegate(LuaFunction func, LuaTable self)
		{
			this.func = func;
			this.self = self;
		}
	}

	/// <summary>
	/// What a wrap's event getter hands Lua: `obj.ev = obj.ev + f` (or - f) makes Lua's __add/__sub fill op and
	/// func (the delegate made from f), and the event setter then adds or removes func.
	/// </summary>
	public class EventObject
	{
		public EventOp op = EventOp.None;
		public Delegate func = null;
		public Type type;

		public EventObject(Type t) { type = t; }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		internal static int Add(IntPtr L) => Apply(L, EventOp.Add);

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		internal static int Sub(IntPtr L) => Apply(L, EventOp.Sub);

		static int Apply(IntPtr L, EventOp op)
		{
			try
			{
				EventObject ev = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
				ev.func = ToLua.CheckDelegate(ev.type, L, 2);
				ev.op = op;
				ToLua.PushObject(L, ev);
				return 1;
			}
			catch (Exception e)
			{
				return LuaDLL.toluaL_exception(L, e);
			}
		}
	}
}
