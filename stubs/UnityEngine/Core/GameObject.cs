// Unity stand-in: GameObject, its active state and its components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed partial class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool inScene;
		internal bool dontDestroyOnLoad;
		Transform trans;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] types) : this(name, true)
		{
			foreach (Type t in types) AddComponent(t);
		}
		internal GameObject(string name, bool register)
		{
			this.name = name;
			trans = new Transform();
			trans.BindTo(this);
			if (register) { inScene = true; EngineLoop.Register(this); }
		}

		public Transform transform => trans;
		public GameObject gameObject => this;
		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";
		public bool isStatic { get; set; }
		public bool activeSelf => activeSelfFlag;
		public bool activeInHierarchy => activeSelfFlag && !destroyed && (trans.parent == null || trans.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// A plain string comparison here, so an undefined tag just gives false; Unity logs an
		/// error for a tag that is not defined.
		/// </summary>
		public bool CompareTag(string t) => tag == t;

		internal void ReplaceTransform(Transform t)
		{
			Transform old = trans;
			components.Remove(t);
			int i = components.IndexOf(old);
			t.BindTo(this, false);
			if (i >= 0) components[i] = t; else components.Insert(0, t);
			t.CopyHierarchyFrom(old);
			trans = t;
		}

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			bool was = activeInHierarchy;
			activeSelfFlag = value;
			bool now = activeInHierarchy;
			if (was == now || !inScene) return;
			foreach (Transform t in trans.SelfAndDescendants().ToArray())
			{
				if (t != trans && !t.gameObject.activeSelfFlag) continue;
				if (now) t.gameObject.Activate(); else t.gameObject.Deactivate();
			}
		}
		public void SetActiveRecursively(bool state)
		{
			foreach (Transform t in trans.SelfAndDescendants().ToArray()) t.gameObject.SetActive(state);
		}

		/// <summary>Awake and OnEnable for each component once its object is active in the scene.</summary>
		internal void Activate()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray()) c.OnObjectActivated();
		}
		internal void Deactivate()
		{
			foreach (Component c in components.ToArray()) c.OnObjectDeactivated();
		}
		internal void ActivateHierarchyIfActive()
		{
			if (!activeInHierarchy) return;
			foreach (Transform t in trans.SelfAndDescendants().ToArray())
				if (t.gameObject.activeInHierarchy) t.gameObject.Activate();
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type))
			{
				if (trans.GetType() == type) return trans;
				var t = (Transform)Activator.CreateInstance(type, true);
				ReplaceTransform(t);
				return t;
			}
			var c = (Component)Activator.CreateInstance(type, true);
			c.BindTo(this);
			foreach (var req in type.GetCustomAttributes(typeof(RequireComponent), true).Cast<RequireComponent>())
				foreach (Type r in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (r != null && GetComponent(r) == null) AddComponent(r);
			if (inScene && activeInHierarchy) c.OnObjectActivated();
			return c;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && (c.GetType().Name == type || c.GetType().FullName == type));
		public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
		public T[] GetComponents<T>() => GetComponents(typeof(T)).Cast<T>().ToArray();
		public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }
		public Component[] GetComponents(Type type) => components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
		public Component GetComponentInChildren(Type type, bool includeInactive) => GetComponentsInChildren(type, includeInactive).FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
		public void GetComponentsInChildren<T>(List<T> results) => GetComponentsInChildren(false, results);
		public Component[] GetComponentsInChildren(Type type) => GetComponentsInChildren(type, false);
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			var list = new List<Component>();
			Collect(trans, type, includeInactive, list);
			return list.ToArray();
		}
		static void Collect(Transform t, Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !t.gameObject.activeInHierarchy) return;
			list.AddRange(t.gameObject.GetComponents(type));
			foreach (Transform c in t.children) Collect(c, type, includeInactive, list);
		}
		public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
		public Component GetComponentInParent(Type type)
		{
			// Inactive objects are searched too. Unity's form without includeInactive returns only
			// components on active objects.
			for (Transform t = trans; t != null; t = t.parent)
			{
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			for (Transform t = trans; t != null; t = t.parent)
				if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
			return list.ToArray();
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			// The message goes to the MonoBehaviours even when this object is inactive; Unity
			// sends no messages to inactive objects.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb) received |= EngineLoop.Invoke(mb, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			foreach (Transform t in trans.SelfAndDescendants().ToArray())
				if (t.gameObject.activeInHierarchy) t.gameObject.SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>An active object by name, or by path ("a/b/c"; a leading '/' means from a root; empty parts, as in "a/", are skipped).</summary>
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			string[] parts = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0) return null;
			foreach (GameObject go in EngineLoop.AllGameObjects())
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				if (parts.Length == 1 && !name.StartsWith("/")) return go;
				Transform t = go.transform;
				bool ok = true;
				for (int i = parts.Length - 2; i >= 0 && ok; i--) { t = t.parent; ok = t != null && t.name == parts[i]; }
				if (ok && (!name.StartsWith("/") || t.parent == null)) return go;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// An undefined tag gives an empty array here; Unity throws a UnityException for a tag that
		/// is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => EngineLoop.AllGameObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			// The object gets no mesh, renderer or collider unless OnCreatePrimitive is set; Unity
			// adds a MeshFilter, a MeshRenderer and a collider.
			var go = new GameObject(type.ToString());
			EngineLoop.OnCreatePrimitive?.Invoke(go, type);
			return go;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			foreach (Transform child in trans.children.ToArray()) child.gameObject.DestroyNow();
			bool wasActive = inScene && activeInHierarchy;
			foreach (Component c in components.ToArray()) c.OnObjectDestroyed(wasActive);
			trans.SetParentRaw(null);
			destroyed = true;
			EngineLoop.Unregister(this);
		}
	}
}
