// Stands in for ToLua's LuaInterface: LuaState over KeraLua (Lua 5.4), with the class registry and the object cache.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
	public enum LuaGCOptions { LUA_GCSTOP = 0, LUA_GCRESTART = 1, LUA_GCCOLLECT = 2, LUA_GCCOUNT = 3, LUA_GCCOUNTB = 4, LUA_GCSTEP = 5, LUA_GCSETPAUSE = 6, LUA_GCSETSTEPMUL = 7 }

	/// <summary>
	/// One Lua VM. Registered classes become metatables (walked by a small Lua-side __index/__newindex that
	/// follows getters, functions and then the base metatable); C# objects live in Lua as userdata holding an
	/// id into the object cache. Every C# function is called through a Lua closure that turns the error
	/// marker left by LuaDLL.toluaL_exception/luaL_throw into error(), so no Lua error ever unwinds a managed frame.
	/// </summary>
	public class LuaState : IDisposable
	{
		const string Boot = @"
local ERR, gc, read = ...
local rawget, rawset, rawequal, type, error, getmetatable, tostring = rawget, rawset, rawequal, type, error, getmetatable, tostring
local function chk(a, ...)
	if rawequal(a, ERR) then error((...), 2) end
	return a, ...
end
local function wrap(f) return function(...) return chk(f(...)) end end
local function meta(t) if type(t) == 'userdata' then return getmetatable(t) end return t end
local function index(t, k)
	local m = meta(t)
	repeat
		local v = rawget(m, k)
		if v ~= nil then return v end
		local g = rawget(m, '.get')[k]
		if g then return g(t) end
		m = rawget(m, '.base')
	until m == nil
end
local function newindex(t, k, v)
	local m, got = meta(t), false
	repeat
		local s = rawget(m, '.set')[k]
		if s then return s(t, v) end
		got = got or rawget(m, '.get')[k] ~= nil or rawget(m, k) ~= nil
		m = rawget(m, '.base')
	until m == nil
	error('field or property ' .. tostring(k) .. (got and ' is read-only' or ' does not exist'), 2)
end
local classmeta = { __index = index, __newindex = newindex }
local function newclass(name)
	return setmetatable({ ['.get'] = {}, ['.set'] = {}, __index = index, __newindex = newindex, __gc = gc, __name = name }, classmeta)
end
local function path(p)
	local v = _G
	for k in p:gmatch('[^%.]+') do
		if type(v) ~= 'table' and type(v) ~= 'userdata' then return nil end
		v = v[k]
	end
	return v
end
table.insert(package.searchers, 2, function(name)
	local src, err = read((name:gsub('%.', '/')))
	if not src then return err end
	local f, e = load(src, '@' .. name .. '.lua')
	if not f then error(e, 2) end
	return f, name
end)
return { wrap = wrap, newclass = newclass, path = path,
	get = function(t, k) return t[k] end, set = function(t, k, v) t[k] = v end,
	traceback = function(m) if type(m) == 'string' then return debug.traceback(m, 2) end return m end,
	ubox = setmetatable({}, { __mode = 'v' }), refmap = {} }
";
		static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

		public IntPtr L;
		internal Lua lua;
		readonly Dictionary<IntPtr, Lua> threads = new Dictionary<IntPtr, Lua>();
		readonly List<Delegate> keep = new List<Delegate>();
		internal int errRef, wrapRef, newclassRef, pathRef, getRef, setRef, tracebackRef, uboxRef, refmapRef;

		// object cache: id -> object, with the reverse map for reference types
		readonly List<object> objects = new List<object> { null };
		readonly Stack<int> freeIds = new Stack<int>();
		readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

		// class metatables (registry refs) by type; types begun with BeginClass; nearest registered by runtime type
		readonly Dictionary<Type, int> metaRefs = new Dictionary<Type, int>();
		readonly HashSet<Type> registered = new HashSet<Type>();
		readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
		readonly Stack<int> modules = new Stack<int>();
		int current;

		readonly Dictionary<int, WeakReference<LuaBaseRef>> refs = new Dictionary<int, WeakReference<LuaBaseRef>>();
		internal readonly ConcurrentQueue<int> deadRefs = new ConcurrentQueue<int>();
		readonly List<LuaBaseRef> delayed = new List<LuaBaseRef>();
		readonly Dictionary<long, WeakReference<LuaDelegate>> delegates = new Dictionary<long, WeakReference<LuaDelegate>>();

		public LuaState()
		{
			lua = new Lua(true);
			lua.Encoding = Encoding.UTF8;
			L = lua.Handle;
			states[L] = this;
			if (lua.LoadString(Boot, "tolua") != LuaStatus.OK) throw new LuaException(LuaDLL.ToStr(lua, -1));
			lua.NewTable();
			errRef = RefTop(true);
			lua.PushCFunction(Keep(new KeraLua.LuaFunction(Gc)));
			lua.PushCFunction(Keep(new KeraLua.LuaFunction(Read)));
			if (lua.PCall(3, 1, 0) != LuaStatus.OK) throw new LuaException(LuaDLL.ToStr(lua, -1));
			int boot = lua.GetTop();
			int Field(string k) { lua.GetField(boot, k); return lua.Ref(LuaRegistry.Index); }
			wrapRef = Field("wrap"); newclassRef = Field("newclass"); pathRef = Field("path"); getRef = Field("get");
			setRef = Field("set"); tracebackRef = Field("traceback"); uboxRef = Field("ubox"); refmapRef = Field("refmap");
			lua.SetTop(0);
			BeginModule("LuaInterface");
			BeginClass(typeof(EventObject), typeof(object));
			RegFunction("__add", EventObject.Add);
			RegFunction("__sub", EventObject.Sub);
			EndClass();
			EndModule();
		}

		public static LuaState Get(IntPtr ptr) => Get(ptr, out _);

		internal static LuaState Get(IntPtr ptr, out Lua l)
		{
			if (!states.TryGetValue(ptr, out LuaState s))
			{
				Lua t = Lua.FromIntPtr(ptr);
				s = states[t.MainThread.Handle];
				states[ptr] = s;
				s.threads[ptr] = t;
			}
			l = ptr == s.L ? s.lua : s.threads[ptr];
			return s;
		}

		T Keep<T>(T d) where T : Delegate { keep.Add(d); return d; }

		int RefTop(bool copy)
		{
			if (copy) lua.PushCopy(-1);
			return lua.Ref(LuaRegistry.Index);
		}

		internal void PushRef(Lua l, int r) => l.RawGetInteger(LuaRegistry.Index, r);

		// ---- start, chunks and files ----

		/// <summary>Runs tolua.lua (the Lua-side libs: Vector3, Color, ...) when the file loader has one.</summary>
		public void Start()
		{
			// Unlike ToLua, whose Start also does its own library setup and fails through DoFile
			// when tolua.lua cannot be loaded, this Start only runs tolua.lua, and it skips the
			// file when the loader returns no bytes.
			if (ReadFile("tolua.lua") != null) DoFile("tolua.lua");
		}

		static byte[] ReadFile(string name) => LuaFileUtils.Instance.ReadFile(name);

		public void DoString(string chunk, string chunkName = "LuaState.cs") => Run(Encoding.UTF8.GetBytes(chunk), chunkName);

		public void DoFile(string fileName)
		{
			byte[] buffer = ReadFile(fileName);
			if (buffer == null) throw new LuaException(string.Format("cannot open {0}", fileName));
			Run(buffer, "@" + fileName);
		}

		public void Require(string fileName)
		{
			int top = lua.GetTop();
			lua.GetGlobal("require");
			LuaDLL.PushStr(lua, fileName);
			PCall(top, 1);
			lua.SetTop(top);
		}

		void Run(byte[] buffer, string chunkName)
		{
			int top = lua.GetTop();
			if (lua.LoadBuffer(buffer, chunkName) != LuaStatus.OK)
			{
				string err = LuaDLL.ToStr(lua, -1);
				lua.SetTop(top);
				throw new LuaException(err);
			}
			PCall(top, 0);
			lua.SetTop(top);
		}

		/// <summary>Calls the function at top-nargs with a traceback handler; on error pops to top and throws.</summary>
		internal void PCall(int top, int nargs)
		{
			PushRef(lua, tracebackRef);
			lua.Insert(top + 1);
			if (lua.PCall(nargs, -1, top + 1) != LuaStatus.OK)
			{
				string err = LuaDLL.ToStr(lua, -1) ?? "error object is a " + lua.TypeName(lua.Type(-1));
				lua.SetTop(top);
				throw new LuaException(err);
			}
			lua.Remove(top + 1);
		}

		// ---- globals ----

		/// <summary>Pushes the value at a dotted global path ("DB.ConfDisConnect"), metamethods honoured.</summary>
		internal void PushPath(string fullPath)
		{
			int top = lua.GetTop();
			PushRef(lua, pathRef);
			LuaDLL.PushStr(lua, fullPath);
			if (lua.PCall(1, 1, 0) != LuaStatus.OK) { lua.SetTop(top); lua.PushNil(); }
		}

		public LuaFunction GetFunction(string name, bool beLogMiss = true)
		{
			PushPath(name);
			LuaFunction f = lua.Type(-1) == LuaType.Function ? (LuaFunction)ToRef(lua, -1, false) : null;
			lua.Pop(1);
			// A miss is written to standard error here, whereas ToLua logs it through its own
			// Debugger. GetTable below does the same.
			if (f == null && beLogMiss) Console.Error.WriteLine("Lua function {0} not exists", name);
			return f;
		}

		public LuaTable GetTable(string name, bool beLogMiss = true)
		{
			PushPath(name);
			LuaTable t = lua.Type(-1) == LuaType.Table ? (LuaTable)ToRef(lua, -1, true) : null;
			lua.Pop(1);
			if (t == null && beLogMiss) Console.Error.WriteLine("Lua table {0} not exists", name);
			return t;
		}

		// ---- housekeeping ----

		public int LuaGC(LuaGCOptions what, int data = 0) => lua.GarbageCollector((LuaGC)what, data);
		public int LuaGetTop() => lua.GetTop();
		public void LuaSetTop(int newTop) => lua.SetTop(newTop);

		public void CheckTop()
		{
			int n = lua.GetTop();
			if (n != 0)
			{
				// The warning goes to standard error here, whereas ToLua logs it through its own
				// Debugger.
				Console.Error.WriteLine("Lua stack top is {0}", n);
				lua.SetTop(0);
			}
		}

		/// <summary>Disposes what DelayDispose queued and frees references whose C# objects were collected.</summary>
		public void Collect()
		{
			for (int i = 0; i < delayed.Count; i++) delayed[i].Dispose();
			delayed.Clear();
			DrainDead();
		}

		public void DelayDispose(LuaBaseRef br)
		{
			if (br != null) delayed.Add(br);
		}

		public void Dispose()
		{
			if (L == IntPtr.Zero) return;
			lua.Close();
			var gone = new List<IntPtr>();
			foreach (var kv in states) if (kv.Value == this) gone.Add(kv.Key);
			foreach (IntPtr p in gone) states.Remove(p);
			L = IntPtr.Zero;
			objects.Clear();
			objectIds.Clear();
			keep.Clear();
		}

		// ---- modules and classes ----

		int CurrentModule => modules.Count > 0 ? modules.Peek() : 0;

		void PushModule()
		{
			if (CurrentModule == 0) lua.PushGlobalTable();
			else PushRef(lua, CurrentModule);
		}

		public void BeginModule(string name)
		{
			// BeginModule returns nothing here, whereas ToLua's returns a bool.
			if (name == null) { modules.Push(0); return; }
			PushModule();
			LuaDLL.PushStr(lua, name);
			if (lua.RawGet(-2) != LuaType.Table)
			{
				lua.Pop(1);
				lua.NewTable();
				LuaDLL.PushStr(lua, name);
				lua.PushCopy(-2);
				lua.RawSet(-4);
			}
			modules.Push(lua.Ref(LuaRegistry.Index));
			lua.Pop(1);
		}

		public void EndModule()
		{
			int m = modules.Pop();
			if (m != 0) lua.Unref(LuaRegistry.Index, m);
		}

		int GetMeta(Type t)
		{
			if (metaRefs.TryGetValue(t, out int r)) return r;
			PushRef(lua, newclassRef);
			LuaDLL.PushStr(lua, LuaMisc.GetTypeName(t));
			lua.PCall(1, 1, 0);
			r = lua.Ref(LuaRegistry.Index);
			metaRefs[t] = r;
			return r;
		}

		/// <summary>name: the Lua name in the current module (null: the type's name). The files pass null or a null Type.</summary>
		public void BeginClass(Type t, Type baseType, object name = null)
		{
			// ToLua's BeginClass takes the name as a string and returns the class reference. This
			// one returns nothing, and a name that is not a string falls back to the type's short
			// name.
			current = GetMeta(t);
			registered.Add(t);
			metaCache.Clear();
			PushRef(lua, current);
			if (baseType != null)
			{
				lua.PushString(".base");
				PushRef(lua, GetMeta(baseType));
				lua.RawSet(-3);
			}
			PutInModule(name as string ?? LuaMisc.ShortName(t));
		}

		public void EndClass() => current = 0;

		public void BeginStaticLibs(string name)
		{
			PushRef(lua, newclassRef);
			LuaDLL.PushStr(lua, name);
			lua.PCall(1, 1, 0);
			current = RefTop(true);
			PutInModule(name);
		}

		public void EndStaticLibs()
		{
			lua.Unref(LuaRegistry.Index, current);
			current = 0;
		}

		// table on top -> module[name]; pops it
		void PutInModule(string name)
		{
			PushModule();
			LuaDLL.PushStr(lua, name);
			lua.PushCopy(-3);
			lua.RawSet(-3);
			lua.Pop(2);
		}

		// pushes the Lua closure that calls f (an exception f lets out becomes a Lua error too)
		void PushWrapped(LuaCSFunction f)
		{
			PushRef(lua, wrapRef);
			lua.PushCFunction(Keep<KeraLua.LuaFunction>(p =>
			{
				try { return f(p); }
				catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
			}));
			lua.PCall(1, 1, 0);
		}

		public void RegFunction(string name, LuaCSFunction func)
		{
			PushRef(lua, current);
			LuaDLL.PushStr(lua, name);
			PushWrapped(func);
			lua.RawSet(-3);
			lua.Pop(1);
		}

		public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
		{
			PushRef(lua, current);
			if (get != null) RegIn(".get", name, get);
			if (set != null) RegIn(".set", name, set);
			lua.Pop(1);
		}

		void RegIn(string part, string name, LuaCSFunction f)
		{
			lua.PushString(part);
			lua.RawGet(-2);
			LuaDLL.PushStr(lua, name);
			PushWrapped(f);
			lua.RawSet(-3);
			lua.Pop(1);
		}

		public void RegConstant(string name, double d)
		{
			PushRef(lua, current);
			LuaDLL.PushStr(lua, name);
			LuaDLL.PushNum(lua, d);
			lua.RawSet(-3);
			lua.Pop(1);
		}

		// ---- C functions the boot chunk holds ----

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Gc(IntPtr ptr)
		{
			try
			{
				LuaState s = Get(ptr, out Lua l);
				int id = LuaDLL.UserId(l, 1);
				if (id > 0) s.RemoveObject(id);
			}
			catch (Exception e) { Console.Error.WriteLine(e); }
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Read(IntPtr ptr)
		{
			Get(ptr, out Lua l);
			string name = LuaDLL.ToStr(l, 1);
			try
			{
				byte[] buffer = ReadFile(name);
				if (buffer != null) { l.PushBuffer(buffer); return 1; }
				l.PushNil();
				LuaDLL.PushStr(l, "\n\tno file '" + name + "' in LuaFileUtils");
			}
			catch (Exception e)
			{
				l.PushNil();
				LuaDLL.PushStr(l, "\n\t" + e.Message);
			}
			return 2;
		}

		// ---- object cache ----

		internal object GetObject(int id) => id > 0 && id < objects.Count ? objects[id] : null;

		void RemoveObject(int id)
		{
			object o = objects[id];
			objects[id] = null;
			freeIds.Push(id);
			if (o != null && objectIds.TryGetValue(o, out int cur) && cur == id) objectIds.Remove(o);
		}

		/// <summary>Pushes o (not null) as userdata of its class; the same object gives the same userdata while it lives.</summary>
		internal void PushUserObject(Lua l, object o)
		{
			Type t = o.GetType();
			bool byRef = !t.IsValueType;
			int id;
			if (byRef && objectIds.TryGetValue(o, out id))
			{
				PushRef(l, uboxRef);
				if (l.RawGetInteger(-1, id) == LuaType.UserData) { l.Remove(-2); return; }
				l.Pop(2);
			}
			if (freeIds.Count > 0) { id = freeIds.Pop(); objects[id] = o; }
			else { id = objects.Count; objects.Add(o); }
			if (byRef) objectIds[o] = id;
			Marshal.WriteInt32(l.NewUserData(sizeof(int)), id);
			PushRef(l, MetaOf(t));
			l.SetMetaTable(-2);
			PushRef(l, uboxRef);
			l.PushCopy(-2);
			l.RawSetInteger(-2, id);
			l.Pop(1);
		}

		internal bool IsRegistered(Type t) => registered.Contains(t);

		// the metatable of t's nearest registered class (then interface), else of System.Object
		int MetaOf(Type t)
		{
			if (metaCache.TryGetValue(t, out int r)) return r;
			Type b = t;
			while (b != null && b != typeof(object) && !registered.Contains(b)) b = b.BaseType;
			if (b == null || b == typeof(object))
				foreach (Type i in t.GetInterfaces()) if (registered.Contains(i)) { b = i; break; }
			r = GetMeta(b ?? typeof(object));
			metaCache[t] = r;
			return r;
		}

		// ---- references to Lua functions and tables ----

		/// <summary>The LuaFunction/LuaTable for the value at pos; one Lua value keeps one C# object while it lives.</summary>
		internal LuaBaseRef ToRef(Lua l, int pos, bool table)
		{
			DrainDead();
			pos = l.AbsIndex(pos);
			PushRef(l, refmapRef);
			l.PushCopy(pos);
			if (l.RawGet(-2) == LuaType.Number)
			{
				int old = (int)l.ToInteger(-1);
				if (refs.TryGetValue(old, out var w) && w.TryGetTarget(out LuaBaseRef r0) && !r0.disposed)
				{
					l.Pop(2);
					r0.count++;
					return r0;
				}
			}
			l.Pop(1);
			l.PushCopy(pos);
			int id = l.Ref(LuaRegistry.Index);
			l.PushCopy(pos);
			l.PushInteger(id);
			l.RawSet(-3);
			l.Pop(1);
			LuaBaseRef r = table ? new LuaTable(id, this) : (LuaBaseRef)new LuaFunction(id, this);
			refs[id] = new WeakReference<LuaBaseRef>(r);
			return r;
		}

		internal void Unref(int id)
		{
			if (L == IntPtr.Zero) return;
			PushRef(lua, refmapRef);
			PushRef(lua, id);
			lua.PushCopy(-1);
			lua.RawGet(-3);
			bool mine = lua.IsInteger(-1) && lua.ToInteger(-1) == id;
			lua.Pop(1);
			if (mine) { lua.PushNil(); lua.RawSet(-3); } else lua.Pop(1);
			lua.Pop(1);
			refs.Remove(id);
			lua.Unref(LuaRegistry.Index, id);
		}

		void DrainDead()
		{
			while (deadRefs.TryDequeue(out int id)) Unref(id);
		}

		// ---- Lua delegates (see DelegateFactory) ----

		static long Key(LuaFunction func, LuaTable self) => ((long)func.GetReference() << 32) | (uint)(self == null ? 0 : self.GetReference());

		LuaDelegate Find(long key)
		{
			if (delegates.TryGetValue(key, out var w))
			{
				if (w.TryGetTarget(out LuaDelegate d) && d.func != null && d.func.IsAlive) return d;
				delegates.Remove(key);
			}
			return null;
		}

		public LuaDelegate GetLuaDelegate(LuaFunction func) => func == null ? null : Find(func.GetReference());
		public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self) => func == null ? null : Find(Key(func, self));
		public void AddLuaDelegate(LuaDelegate target, LuaFunction func) { if (target != null) delegates[func.GetReference()] = new WeakReference<LuaDelegate>(target); }
		public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self) { if (target != null) delegates[Key(func, self)] = new WeakReference<LuaDelegate>(target); }
	}
}
