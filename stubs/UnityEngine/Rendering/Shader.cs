// Unity stand-in: Shader (named handle, property ids, global property store and global keywords).
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
		static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
		static readonly List<string> s_Names = new List<string>();
		internal static readonly PropertyStore globals = new PropertyStore();
		static readonly HashSet<string> s_Keywords = new HashSet<string>();

		/// <summary>Property names this shader declares (known from content, or set by the host); HasProperty looks here too.</summary>
		public readonly HashSet<string> properties = new HashSet<string>();
		int m_RenderQueue = 2000;

		/// <summary>Any name gives a shader (one per name): there is no shader compiler to say a name is missing.</summary>
		public static Shader Find(string name)
		{
			if (name == null) return null;
			lock (s_Shaders)
			{
				Shader s;
				if (!s_Shaders.TryGetValue(name, out s) || s == null) { s = new Shader { name = name }; s_Shaders[name] = s; }
				return s;
			}
		}

		public static int PropertyToID(string name)
		{
			lock (s_Ids)
			{
				int id;
				if (!s_Ids.TryGetValue(name, out id)) { id = s_Names.Count; s_Ids[name] = id; s_Names.Add(name); }
				return id;
			}
		}

		/// <summary>The name an id was made from (null if none): for readers of the property stores.</summary>
		public static string IDToName(int id) { lock (s_Ids) return id >= 0 && id < s_Names.Count ? s_Names[id] : null; }

		public static int globalMaximumLOD { get; set; } = int.MaxValue;
		/// <summary>
		/// Always true in this stub, unlike Unity, which gives false when the shader can't run on
		/// the graphics device.
		/// </summary>
		public bool isSupported { get { return true; } }
		/// <summary>
		/// Settable and 2000 for every shader in this stub, unlike Unity, where Shader.renderQueue
		/// is read-only and comes from the shader's Queue tag.
		/// </summary>
		public int renderQueue { get { return m_RenderQueue; } set { m_RenderQueue = value; } }

		public static void EnableKeyword(string keyword) { s_Keywords.Add(keyword); }
		public static void DisableKeyword(string keyword) { s_Keywords.Remove(keyword); }
		public static bool IsKeywordEnabled(string keyword) { return s_Keywords.Contains(keyword); }
		/// <summary>The global keywords now on.</summary>
		public static string[] globalKeywords { get { var a = new string[s_Keywords.Count]; s_Keywords.CopyTo(a); return a; } }

		public static void SetGlobalFloat(string name, float value) { globals.Set(name, value); }
		public static void SetGlobalFloat(int id, float value) { globals.Set(id, value); }
		public static void SetGlobalColor(string name, Color value) { globals.Set(name, value); }
		public static void SetGlobalColor(int id, Color value) { globals.Set(id, value); }
		public static void SetGlobalVector(string name, Vector4 value) { globals.Set(name, value); }
		public static void SetGlobalVector(int id, Vector4 value) { globals.Set(id, value); }
		public static void SetGlobalMatrix(string name, Matrix4x4 value) { globals.Set(name, value); }
		public static void SetGlobalMatrix(int id, Matrix4x4 value) { globals.Set(id, value); }
		public static void SetGlobalTexture(string name, Texture value) { globals.Set(name, value); }
		public static void SetGlobalTexture(int id, Texture value) { globals.Set(id, value); }

		public static float GetGlobalFloat(string name) { return globals.GetFloat(PropertyToID(name)); }
		public static float GetGlobalFloat(int id) { return globals.GetFloat(id); }
		public static Color GetGlobalColor(string name) { return globals.GetColor(PropertyToID(name)); }
		public static Color GetGlobalColor(int id) { return globals.GetColor(id); }
		public static Vector4 GetGlobalVector(string name) { return globals.GetVector(PropertyToID(name)); }
		public static Vector4 GetGlobalVector(int id) { return globals.GetVector(id); }
		public static Matrix4x4 GetGlobalMatrix(string name) { return globals.Get<Matrix4x4>(PropertyToID(name)); }
		public static Matrix4x4 GetGlobalMatrix(int id) { return globals.Get<Matrix4x4>(id); }
		public static Texture GetGlobalTexture(string name) { return globals.Get<Texture>(PropertyToID(name)); }
		public static Texture GetGlobalTexture(int id) { return globals.Get<Texture>(id); }
	}

	public sealed partial class ShaderVariantCollection : Object
	{
		public bool isWarmedUp { get; private set; }
		/// <summary>There are no shader programs to compile; marks the collection warmed up.</summary>
		public void WarmUp() { isWarmedUp = true; }
	}

	/// <summary>A store of shader property values by id (floats, colours, vectors, matrices, textures, arrays).</summary>
	public sealed partial class PropertyStore
	{
		readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

		public void Set(string name, object value) { Set(Shader.PropertyToID(name), value); }
		public void Set(int id, object value) { lock (m_Values) m_Values[id] = value; }
		public bool Has(int id) { lock (m_Values) return m_Values.ContainsKey(id); }
		public bool Has(string name) { return Has(Shader.PropertyToID(name)); }
		public void Remove(int id) { lock (m_Values) m_Values.Remove(id); }
		public void Clear() { lock (m_Values) m_Values.Clear(); }
		public int Count { get { lock (m_Values) return m_Values.Count; } }
		public object this[string name] { get { object v; lock (m_Values) m_Values.TryGetValue(Shader.PropertyToID(name), out v); return v; } }
		public void CopyTo(PropertyStore other) { lock (m_Values) foreach (var kv in m_Values) other.Set(kv.Key, kv.Value); }
		public IEnumerable<string> Names { get { lock (m_Values) { var l = new List<string>(); foreach (var k in m_Values.Keys) l.Add(Shader.IDToName(k)); return l; } } }

		public T Get<T>(int id)
		{
			object v;
			lock (m_Values) m_Values.TryGetValue(id, out v);
			return v is T ? (T)v : default(T);
		}

		public float GetFloat(int id)
		{
			object v;
			lock (m_Values) m_Values.TryGetValue(id, out v);
			if (v is float) return (float)v;
			if (v is Vector4) return ((Vector4)v).x;
			if (v is Color) return ((Color)v).r;
			return 0f;
		}

		public Vector4 GetVector(int id)
		{
			object v;
			lock (m_Values) m_Values.TryGetValue(id, out v);
			if (v is Vector4) return (Vector4)v;
			if (v is Color) { var c = (Color)v; return new Vector4(c.r, c.g, c.b, c.a); }
			if (v is float) return new Vector4((float)v, 0f, 0f, 0f);
			return Vector4.zero;
		}

		public Color GetColor(int id)
		{
			object v;
			lock (m_Values) m_Values.TryGetValue(id, out v);
			if (v is Color) return (Color)v;
			if (v is Vector4) { var c = (Vector4)v; return new Color(c.x, c.y, c.z, c.w); }
			return new Color(0f, 0f, 0f, 0f);
		}
	}
}
