// Unity stand-in: UnityEngine.Events (UnityAction, UnityEvent with 0 to 4 arguments).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
	public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
	public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

	/// <summary>Listeners in the order they were added; RemoveListener drops every equal delegate; Invoke calls a snapshot, so a listener may add or remove others.</summary>
	[Serializable]
	public abstract partial class UnityEventBase
	{
		readonly List<Delegate> m_Calls = new List<Delegate>();
		protected void Add(Delegate d) { if (d != null) m_Calls.Add(d); }
		protected void Remove(Delegate d) { if (d != null) m_Calls.RemoveAll(c => c.Equals(d)); }
		protected Delegate[] Calls() { return m_Calls.ToArray(); }
		/// <summary>
		/// Unity's RemoveAllListeners removes only listeners added from code and keeps those set in
		/// the Inspector; this stub has no Inspector listeners, so it empties the whole list.
		/// </summary>
		public void RemoveAllListeners() { m_Calls.Clear(); }
	}

	[Serializable]
	public partial class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { Add(call); }
		public void RemoveListener(UnityAction call) { Remove(call); }
		public void Invoke() { foreach (UnityAction c in Calls()) c(); }
	}

	[Serializable]
	public partial class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { Add(call); }
		public void RemoveListener(UnityAction<T0> call) { Remove(call); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> c in Calls()) c(arg0); }
	}

	[Serializable]
	public partial class UnityEvent<T0, T1> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1> call) { Add(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { Remove(call); }
		public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> c in Calls()) c(arg0, arg1); }
	}

	[Serializable]
	public partial class UnityEvent<T0, T1, T2> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1, T2> call) { Add(call); }
		public void RemoveListener(UnityAction<T0, T1, T2> call) { Remove(call); }
		public void Invoke(T0 arg0, T1 arg1, T2 arg2) { foreach (UnityAction<T0, T1, T2> c in Calls()) c(arg0, arg1, arg2); }
	}

	[Serializable]
	public partial class UnityEvent<T0, T1, T2, T3> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1, T2, T3> call) { Add(call); }
		public void RemoveListener(UnityAction<T0, T1, T2, T3> call) { Remove(call); }
		public void Invoke(T0 arg0, T1 arg1, T2 arg2, T3 arg3) { foreach (UnityAction<T0, T1, T2, T3> c in Calls()) c(arg0, arg1, arg2, arg3); }
	}
}
