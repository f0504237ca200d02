// Unity stand-in: the player loop (what the engine does each frame), driven by the player program or a test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed partial class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal string methodName;
		internal bool done;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object waitFor;
		float waitUntil;
		bool realtime;
		internal bool endOfFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; stack.Push(routine); }

		bool Waiting()
		{
			switch (waitFor)
			{
				case null: return false;
				case WaitForSeconds _: return (realtime ? Time.unscaledTime : Time.time) < waitUntil;
				case Coroutine c: return !c.done;
				case CustomYieldInstruction cy: return cy.keepWaiting;
				case AsyncOperation op: return !op.isDone;
				// WaitForFixedUpdate and any other unknown yield resume at the next coroutine
				// pass, which runs after Update. Unity resumes WaitForFixedUpdate right after
				// FixedUpdate.
				default: return false;
			}
		}

		/// <summary>Runs the routine to its next yield, unless what it waits for is not over.</summary>
		internal void Step()
		{
			if (done || Waiting()) return;
			waitFor = null;
			endOfFrame = false;
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); Finish(); return; }
				if (done) return;
				if (!more) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				waitFor = y;
				if (y is WaitForSeconds ws) { realtime = ws.realtime; waitUntil = (realtime ? Time.unscaledTime : Time.time) + ws.seconds; }
				else if (y is WaitForEndOfFrame) endOfFrame = true;
				else if (y is Coroutine c && c.done) { waitFor = null; continue; }
				return;
			}
			Finish();
		}
		void Finish() { done = true; owner?.coroutines.Remove(this); }
	}

	public partial class YieldInstruction { }
	public sealed partial class WaitForEndOfFrame : YieldInstruction { }
	public sealed partial class WaitForFixedUpdate : YieldInstruction { }
	public partial class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal bool realtime;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public abstract partial class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public void Reset() { }
	}
	public sealed partial class WaitForSecondsRealtime : CustomYieldInstruction
	{
		readonly float until;
		public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
		public override bool keepWaiting => Time.realtimeSinceStartup < until;
	}
	public sealed partial class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting => !predicate();
	}
	public sealed partial class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting => predicate();
	}
	public partial class AsyncOperation : YieldInstruction
	{
		public virtual bool isDone { get; internal set; } = true;
		/// <summary>
		/// Only ever 0 or 1 here; Unity reports progress in between while the operation runs.
		/// </summary>
		public virtual float progress => isDone ? 1f : 0f;
		public int priority { get; set; }
		/// <summary>
		/// Setting it false holds nothing back here. In Unity, a scene load stops at progress 0.9
		/// until it is set true again.
		/// </summary>
		public bool allowSceneActivation { get; set; } = true;
		/// <summary>
		/// A handler added after Complete is never called here. Unity calls a handler added to an
		/// operation that has already finished right away.
		/// </summary>
		public event Action<AsyncOperation> completed;
		internal void Complete() { isDone = true; completed?.Invoke(this); }
	}

	/// <summary>The stand-in's host: the objects in the scene and the frame they go through.</summary>
	public static partial class EngineLoop
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<(float at, Action action)> scheduled = new List<(float, Action)>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly Queue<Action> mainThreadQueue = new Queue<Action>();

		class InvokeEntry { public MonoBehaviour target; public string method; public float at; public float rate; }

		/// <summary>Seconds of game time one frame takes (the player may run it in real time instead).</summary>
		public static float FrameTime = 1f / 30f;
		public static bool QuitRequested { get; internal set; }
		/// <summary>The render step, per camera: set by the rendering part of the stand-in.</summary>
		public static Action RenderHook;
		internal static Action<GameObject, PrimitiveType> OnCreatePrimitive;

		internal static void Register(GameObject go) { lock (objects) objects.Add(go); }
		internal static void Unregister(GameObject go) { lock (objects) objects.Remove(go); }
		internal static IEnumerable<GameObject> AllGameObjects() { lock (objects) return objects.Where(o => !o.destroyed).ToArray(); }
		internal static int RootIndex(Transform t) { lock (objects) return objects.Where(o => o.transform.parent == null).ToList().IndexOf(t.gameObject); }
		public static GameObject[] RootObjects() { lock (objects) return objects.Where(o => !o.destroyed && o.transform.parent == null).ToArray(); }

		internal static void QueueDestroy(Object o) => destroyQueue.Add(o);
		internal static void Schedule(float delay, Action a) => scheduled.Add((Time.time + delay, a));
		/// <summary>Runs an action on the main thread at the start of the next frame.</summary>
		public static void Post(Action a) { lock (mainThreadQueue) mainThreadQueue.Enqueue(a); }

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float rate)
			=> invokes.Add(new InvokeEntry { target = mb, method = method, at = Time.time + time, rate = rate });
		internal static void CancelInvoke(MonoBehaviour mb, string method) => invokes.RemoveAll(i => i.target == (object)mb && (method == null || i.method == method));
		internal static bool IsInvoking(MonoBehaviour mb, string method) => invokes.Any(i => i.target == (object)mb && (method == null || i.method == method));

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static MethodInfo FindMethod(Type t, string name, int args)
		{
			lock (methods)
			{
				if (methods.TryGetValue((t, name, args), out var m)) return m;
				for (Type b = t; b != null && m == null; b = b.BaseType)
					m = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && (x.GetParameters().Length == args || (args == 1 && x.GetParameters().Length == 0)));
				return methods[(t, name, args)] = m;
			}
		}
		/// <summary>Calls a message method (public or not) by name, as Unity does; false when there is none.</summary>
		public static bool Invoke(object target, string name, object arg = null)
		{
			MethodInfo m = FindMethod(target.GetType(), name, arg == null ? 0 : 1);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject go in AllGameObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.enabled && mb.awoken && !mb.destroyed) yield return mb;
			}
		}

		/// <summary>One frame: Start, Update, coroutines, invokes, LateUpdate, render, end of frame, destroys.</summary>
		public static void Step()
		{
			Time.BeginFrame(FrameTime);
			Action[] posted;
			lock (mainThreadQueue) { posted = mainThreadQueue.ToArray(); mainThreadQueue.Clear(); }
			foreach (Action a in posted) Safe(a);
			foreach (var s in scheduled.Where(s => s.at <= Time.time).ToArray()) { scheduled.Remove(s); Safe(s.action); }
			MonoBehaviour[] live = Live().ToArray();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && !mb.destroyed) { mb.started = true; Invoke(mb, "Start"); }
			// FixedUpdate runs exactly once per frame, right before Update. Unity runs it on its
			// own fixed timestep, so a frame can see it zero, one or several times.
			foreach (MonoBehaviour mb in Live().ToArray()) if (mb.started) Invoke(mb, "FixedUpdate");
			foreach (MonoBehaviour mb in Live().ToArray()) if (mb.started) Invoke(mb, "Update");
			foreach (InvokeEntry i in invokes.Where(i => i.at <= Time.time).ToArray())
			{
				if (i.target.destroyed) { invokes.Remove(i); continue; }
				if (i.rate >= 0f) i.at += Math.Max(i.rate, 1e-4f); else invokes.Remove(i);
				Invoke(i.target, i.method);
			}
			StepCoroutines(false);
			foreach (MonoBehaviour mb in Live().ToArray()) if (mb.started) Invoke(mb, "LateUpdate");
			RenderHook?.Invoke();
			StepCoroutines(true);
			FlushDestroys();
		}
		static void StepCoroutines(bool endOfFrame)
		{
			foreach (GameObject go in AllGameObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && !mb.destroyed)
						foreach (Coroutine co in mb.coroutines.ToArray())
							if (co.endOfFrame == endOfFrame) co.Step();
			}
		}
		static void Safe(Action a) { try { a(); } catch (Exception e) { Debug.LogException(e); } }

		/// <summary>Destroys what Destroy queued this frame.</summary>
		public static void FlushDestroys()
		{
			while (destroyQueue.Count > 0)
			{
				Object[] batch = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object o in batch) if (!o.destroyed) Safe(o.DestroyNow);
			}
		}

		/// <summary>Runs frames until the program quits or the count is reached; beforeFrame(n) runs before frame n (from 0).</summary>
		public static int Run(int frames, bool realtime = false, Action<int> beforeFrame = null)
		{
			var clock = System.Diagnostics.Stopwatch.StartNew();
			int n = 0;
			for (; n < frames && !QuitRequested; n++)
			{
				beforeFrame?.Invoke(n);
				Step();
				if (realtime)
				{
					int wait = (int)((n + 1) * FrameTime * 1000 - clock.ElapsedMilliseconds);
					if (wait > 0) System.Threading.Thread.Sleep(wait);
				}
			}
			return n;
		}

		/// <summary>Application.Quit: the frames stop after the current one.</summary>
		public static void Quit() => QuitRequested = true;

		/// <summary>
		/// The player's end, as Unity quits: Application.quitting, OnApplicationQuit on every behaviour, then each object
		/// is disabled and destroyed (OnDisable, OnDestroy).
		/// </summary>
		public static void Exit()
		{
			QuitRequested = true;
			Safe(Application.RaiseQuitting);
			foreach (MonoBehaviour mb in Live().ToArray()) Invoke(mb, "OnApplicationQuit");
			foreach (GameObject go in RootObjects()) Safe(go.DestroyNow);
			FlushDestroys();
		}

		/// <summary>Empties the scene and the clock, for a fresh start (tests).</summary>
		public static void Reset()
		{
			foreach (GameObject go in RootObjects()) Safe(go.DestroyNow);
			FlushDestroys();
			lock (objects) objects.Clear();
			scheduled.Clear();
			invokes.Clear();
			lock (mainThreadQueue) mainThreadQueue.Clear();
			QuitRequested = false;
			Time.Reset();
		}
	}
}
