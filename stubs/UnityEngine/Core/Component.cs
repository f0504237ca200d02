// Unity stand-in: Component, Behaviour and MonoBehaviour with their lifecycle messages.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Component : Object
	{
		GameObject owner;
		internal bool awoken;

		public GameObject gameObject => owner;
		public Transform transform => owner?.transform;
		public override string name { get => owner?.name ?? base.name; set { if (owner != null) owner.name = value; else base.name = value; } }
		public string tag { get => owner.tag; set => owner.tag = value; }
		public bool CompareTag(string t) => owner.CompareTag(t);

		internal void BindTo(GameObject go, bool add = true)
		{
			owner = go;
			if (add) go.components.Add(this);
		}
		internal virtual void ResetRuntimeState() { awoken = false; destroyed = false; destroyQueued = false; }

		internal virtual void OnObjectActivated()
		{
			if (!awoken) { awoken = true; EngineLoop.Invoke(this, "Awake"); }
		}
		internal virtual void OnObjectDeactivated() { }
		internal virtual void OnObjectDestroyed(bool wasActive)
		{
			if (awoken) EngineLoop.Invoke(this, "OnDestroy");
			destroyed = true;
		}
		internal override void DestroyNow()
		{
			if (destroyed) return;
			if (this is Transform) { owner.DestroyNow(); return; }
			OnObjectDestroyed(owner.inScene && owner.activeInHierarchy);
			owner.components.Remove(this);
		}

		public T GetComponent<T>() => owner.GetComponent<T>();
		public Component GetComponent(Type type) => owner.GetComponent(type);
		public Component GetComponent(string type) => owner.GetComponent(type);
		public bool TryGetComponent<T>(out T component) => owner.TryGetComponent(out component);
		public T[] GetComponents<T>() => owner.GetComponents<T>();
		public void GetComponents<T>(List<T> results) => owner.GetComponents(results);
		public Component[] GetComponents(Type type) => owner.GetComponents(type);
		public T GetComponentInChildren<T>() => owner.GetComponentInChildren<T>();
		public T GetComponentInChildren<T>(bool includeInactive) => owner.GetComponentInChildren<T>(includeInactive);
		public Component GetComponentInChildren(Type type) => owner.GetComponentInChildren(type);
		public T[] GetComponentsInChildren<T>() => owner.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => owner.GetComponentsInChildren<T>(includeInactive);
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) => owner.GetComponentsInChildren(includeInactive, results);
		public void GetComponentsInChildren<T>(List<T> results) => owner.GetComponentsInChildren(results);
		public Component[] GetComponentsInChildren(Type type) => owner.GetComponentsInChildren(type);
		public Component[] GetComponentsInChildren(Type type, bool includeInactive) => owner.GetComponentsInChildren(type, includeInactive);
		public T GetComponentInParent<T>() => owner.GetComponentInParent<T>();
		public Component GetComponentInParent(Type type) => owner.GetComponentInParent(type);
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => owner.GetComponentsInParent<T>(includeInactive);
		public void SendMessage(string methodName) => owner.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => owner.SendMessage(methodName, value);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => owner.SendMessage(methodName, value, options);
		public void SendMessage(string methodName, SendMessageOptions options) => owner.SendMessage(methodName, options);
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => owner.BroadcastMessage(methodName, parameter, options);
	}

	public partial class Behaviour : Component
	{
		bool enabledFlag = true;
		internal bool enableSent;

		public bool enabled
		{
			get => enabledFlag;
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				if (!awoken || gameObject == null || !gameObject.inScene || !gameObject.activeInHierarchy) return;
				if (value) SendEnable(); else SendDisable();
			}
		}
		public bool isActiveAndEnabled => enabledFlag && awoken && gameObject != null && gameObject.activeInHierarchy;

		void SendEnable() { if (!enableSent) { enableSent = true; EngineLoop.Invoke(this, "OnEnable"); } }
		internal virtual void SendDisable() { if (enableSent) { enableSent = false; EngineLoop.Invoke(this, "OnDisable"); } }

		internal override void ResetRuntimeState() { base.ResetRuntimeState(); enableSent = false; }
		internal override void OnObjectActivated()
		{
			base.OnObjectActivated();
			if (enabledFlag && !destroyed && gameObject.activeInHierarchy) SendEnable();
		}
		internal override void OnObjectDeactivated() => SendDisable();
		internal override void OnObjectDestroyed(bool wasActive)
		{
			SendDisable();
			base.OnObjectDestroyed(wasActive);
		}
	}

	public partial class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public bool useGUILayout { get; set; } = true;
		public static void print(object message) => Debug.Log(message);

		internal override void ResetRuntimeState()
		{
			base.ResetRuntimeState();
			started = false;
			typeof(MonoBehaviour).GetField(nameof(coroutines), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.SetValue(this, new List<Coroutine>());
		}
		internal override void SendDisable()
		{
			base.SendDisable();
			if (gameObject == null || !gameObject.activeInHierarchy || destroyed) StopAllCoroutines();
		}
		internal override void OnObjectDestroyed(bool wasActive)
		{
			base.OnObjectDestroyed(wasActive);
			StopAllCoroutines();
			CancelInvoke();
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			// Nothing checks that the object is active, so the routine starts and runs to its
			// first yield. In Unity, starting a coroutine on an inactive game object logs an error
			// and starts nothing.
			var co = new Coroutine(this, routine);
			coroutines.Add(co);
			co.Step();
			return co;
		}
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var m = EngineLoop.FindMethod(GetType(), methodName, value == null ? 0 : 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			var co = StartCoroutine((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }));
			co.methodName = methodName;
			return co;
		}
		public void StopCoroutine(Coroutine routine) { if (routine != null) { routine.done = true; coroutines.Remove(routine); } }
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in coroutines.ToArray()) if (c.routine == routine) StopCoroutine(c);
		}
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines.ToArray()) if (c.methodName == methodName) StopCoroutine(c);
		}
		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines) c.done = true;
			coroutines.Clear();
		}

		public void Invoke(string methodName, float time) => EngineLoop.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineLoop.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => EngineLoop.CancelInvoke(this, null);
		public void CancelInvoke(string methodName) => EngineLoop.CancelInvoke(this, methodName);
		public bool IsInvoking() => EngineLoop.IsInvoking(this, null);
		public bool IsInvoking(string methodName) => EngineLoop.IsInvoking(this, methodName);
	}
}
