// Unity stand-in: UnityEngine.Object, the base of everything the engine owns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

	public partial class Object
	{
		static int nextId;
		readonly int instanceId = System.Threading.Interlocked.Increment(ref nextId);
		internal bool destroyed;
		internal bool destroyQueued;
		string objName = "";

		public virtual string name { get => objName; set => objName = value ?? ""; }
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() => instanceId;
		public override int GetHashCode() => instanceId;
		public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
		public override string ToString() => name + " (" + GetType().FullName + ")";

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (IsNull(a) && IsNull(b)) return true;
			return false;
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);

		/// <summary>Destroys at the end of the frame (or after t seconds).</summary>
		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			if (t > 0f) { EngineLoop.Schedule(t, () => Destroy(obj)); return; }
			if (obj.destroyQueued) return;
			obj.destroyQueued = true;
			EngineLoop.QueueDestroy(obj);
		}
		public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNull(obj)) return;
			obj.DestroyNow();
		}
		internal virtual void DestroyNow() { destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
		}

		public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
			=> (T)Instantiate((Object)original, parent, worldPositionStays);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
			=> (T)Instantiate((Object)original, position, rotation);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
			=> (T)Instantiate((Object)original, position, rotation, parent);
		public static Object Instantiate(Object original, Transform parent) => Instantiate(original, parent, false);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
		{
			Object copy = Copy(original, parent, false);
			Transform t = (copy as GameObject)?.transform ?? (copy as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			Awaken(copy);
			return copy;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Instantiate(original, position, rotation, null);
		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
		{
			Object copy = Copy(original, parent, instantiateInWorldSpace);
			Awaken(copy);
			return copy;
		}
		public static Object Instantiate(Object original)
		{
			Object copy = Copy(original, null, true);
			Awaken(copy);
			return copy;
		}

		static void Awaken(Object copy)
		{
			GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
			if (go != null) go.ActivateHierarchyIfActive();
		}

		/// <summary>
		/// Copy of an object: a GameObject with its hierarchy and components, references inside the copy remapped; each
		/// copied child keeps its place against its parent (its anchoredPosition, for a RectTransform).
		/// </summary>
		static Object Copy(Object original, Transform parent, bool worldPositionStays)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
			if (srcGo == null)
			{
				Object o = original.CloneForInstantiate();
				o.name = original.name + "(Clone)";
				return o;
			}
			var map = new Dictionary<Object, Object>();
			GameObject root = CopyHierarchy(srcGo, map);
			root.name = srcGo.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Value is Component c && !(c is Transform)) RemapFields(c, map);
			root.inScene = true;
			foreach (Transform t in root.transform.SelfAndDescendants()) { t.gameObject.inScene = true; EngineLoop.Register(t.gameObject); }
			if (parent != null) root.transform.SetParent(parent, worldPositionStays);
			foreach (var pair in map)
				if (pair.Value is RectTransform rt && rt != root.transform) rt.anchoredPosition3D = ((RectTransform)pair.Key).anchoredPosition3D;
			return original is GameObject ? root : map[original];
		}

		static GameObject CopyHierarchy(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name, false);
			go.activeSelfFlag = src.activeSelfFlag;
			go.layer = src.layer;
			go.tag = src.tag;
			go.hideFlags = src.hideFlags;
			map[src] = go;
			Transform st = src.transform;
			if (st.GetType() != typeof(Transform)) go.ReplaceTransform((Transform)st.CloneForInstantiate());
			go.transform.CopyLocalFrom(st);
			map[st] = go.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				var copy = (Component)c.CloneForInstantiate();
				copy.ResetRuntimeState();
				copy.BindTo(go);
				map[c] = copy;
			}
			foreach (Transform child in st.children.ToArray())
			{
				GameObject cg = CopyHierarchy(child.gameObject, map);
				cg.transform.SetParentRaw(go.transform);
			}
			return go;
		}

		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static FieldInfo[] Fields(Type t)
		{
			lock (fieldCache)
			{
				if (fieldCache.TryGetValue(t, out var f)) return f;
				var list = new List<FieldInfo>();
				for (Type b = t; b != null && b != typeof(Component); b = b.BaseType)
					list.AddRange(b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
				return fieldCache[t] = list.ToArray();
			}
		}

		/// <summary>
		/// Only fields holding an Object, an array of Object or a generic list of Object are
		/// remapped. References inside nested serializable classes or structs keep pointing at the
		/// original, unlike Unity, which remaps those as well.
		/// </summary>
		static void RemapFields(Component c, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				object v = f.GetValue(c);
				if (v is Object o) { if (map.TryGetValue(o, out var n)) f.SetValue(c, n); }
				else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
				{
					var copy = (Array)arr.Clone();
					for (int i = 0; i < copy.Length; i++)
						if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var n)) copy.SetValue(n, i);
					f.SetValue(c, copy);
				}
				else if (v is IList list && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
				{
					var copy = (IList)Activator.CreateInstance(v.GetType());
					foreach (object e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out var n) ? n : e);
					f.SetValue(c, copy);
				}
			}
		}

		/// <summary>The copy that Instantiate makes of this object; types with deep state override it.</summary>
		protected internal virtual Object CloneForInstantiate()
		{
			// MemberwiseClone copies every field, including private and non-serialized ones. It
			// also leaves any reference-type value, such as a List<int> or an array, shared
			// between original and copy, unless RemapFields later replaces it. Unity's Instantiate
			// copies only serialized fields and gives the copy its own lists and arrays.
			var o = (Object)MemberwiseClone();
			o.SetNewId();
			return o;
		}
		void SetNewId() => typeof(Object).GetField(nameof(instanceId), BindingFlags.Instance | BindingFlags.NonPublic)
			.SetValue(this, System.Threading.Interlocked.Increment(ref nextId));

		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
		public static T[] FindObjectsOfType<T>() where T : Object => (T[])FindObjectsOfType(typeof(T));
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in EngineLoop.AllGameObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) found.Add(c);
			}
			Array arr = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
			return (Object[])arr;
		}
	}

	public partial class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			EngineLoop.Invoke(so, "Awake");
			EngineLoop.Invoke(so, "OnEnable");
			return so;
		}
	}
}
