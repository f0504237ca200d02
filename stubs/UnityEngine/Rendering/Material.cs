// Unity stand-in: Material (property store, keywords, queue) and MaterialPropertyBlock.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Material : Object
	{
		/// <summary>The property values set on this material.</summary>
		public readonly PropertyStore values = new PropertyStore();
		/// <summary>
		/// Material values, keywords and queue are plain in-memory data, and no shader is compiled
		/// or run, so values only come back through the getters and nothing is drawn with them.
		/// </summary>
		readonly List<string> m_Keywords = new List<string>();
		Shader m_Shader;
		int m_RenderQueue = -1;

		public Material(Shader shader) { m_Shader = shader; name = shader != null ? shader.name : ""; }

		public Material(Material source)
		{
			m_Shader = source.m_Shader;
			name = source.name;
			m_RenderQueue = source.m_RenderQueue;
			enableInstancing = source.enableInstancing;
			CopyPropertiesFromMaterial(source);
		}

		protected internal override Object CloneForInstantiate() { return new Material(this); }

		public Shader shader { get { return m_Shader; } set { m_Shader = value; } }
		/// <summary>-1 (the default) reads as the shader's queue.</summary>
		public int renderQueue { get { return m_RenderQueue >= 0 || m_Shader == null ? m_RenderQueue : m_Shader.renderQueue; } set { m_RenderQueue = value; } }
		public bool enableInstancing { get; set; }

		public string[] shaderKeywords
		{
			get { return m_Keywords.ToArray(); }
			set { m_Keywords.Clear(); if (value != null) foreach (var k in value) if (!m_Keywords.Contains(k)) m_Keywords.Add(k); }
		}
		public void EnableKeyword(string keyword) { if (!m_Keywords.Contains(keyword)) m_Keywords.Add(keyword); }
		public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
		public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }

		/// <summary>True for a property set on this material or declared by its shader.</summary>
		public bool HasProperty(string name) { return values.Has(name) || (m_Shader != null && m_Shader.properties.Contains(name)); }
		public bool HasProperty(int id) { return HasProperty(Shader.IDToName(id)); }

		public void CopyPropertiesFromMaterial(Material mat)
		{
			mat.values.CopyTo(values);
			shaderKeywords = mat.shaderKeywords;
		}

		/// <summary>
		/// Records the call and always returns true, unlike Unity, which activates that shader pass
		/// for the next draw and can return false when the pass can't be used.
		/// </summary>
		public bool SetPass(int pass) { Graphics.Record("SetPass", this, pass); return true; }

		public void SetFloat(string name, float value) { values.Set(name, value); }
		public void SetFloat(int id, float value) { values.Set(id, value); }
		public void SetColor(string name, Color value) { values.Set(name, value); }
		public void SetColor(int id, Color value) { values.Set(id, value); }
		public void SetVector(string name, Vector4 value) { values.Set(name, value); }
		public void SetVector(int id, Vector4 value) { values.Set(id, value); }
		public void SetMatrix(string name, Matrix4x4 value) { values.Set(name, value); }
		public void SetMatrix(int id, Matrix4x4 value) { values.Set(id, value); }
		public void SetTexture(string name, Texture value) { values.Set(name, value); }
		public void SetTexture(int id, Texture value) { values.Set(id, value); }

		public float GetFloat(string name) { return values.GetFloat(Shader.PropertyToID(name)); }
		public float GetFloat(int id) { return values.GetFloat(id); }
		public Color GetColor(string name) { return values.GetColor(Shader.PropertyToID(name)); }
		public Color GetColor(int id) { return values.GetColor(id); }
		public Vector4 GetVector(string name) { return values.GetVector(Shader.PropertyToID(name)); }
		public Vector4 GetVector(int id) { return values.GetVector(id); }
		public Texture GetTexture(string name) { return values.Get<Texture>(Shader.PropertyToID(name)); }
		public Texture GetTexture(int id) { return values.Get<Texture>(id); }

		/// <summary>Texture offset and scale are kept as (scale.x, scale.y, offset.x, offset.y) under name + "_ST".</summary>
		Vector4 ST(string name) { int id = Shader.PropertyToID(name + "_ST"); return values.Has(id) ? values.GetVector(id) : new Vector4(1f, 1f, 0f, 0f); }
		public void SetTextureOffset(string name, Vector2 offset) { var st = ST(name); values.Set(name + "_ST", new Vector4(st.x, st.y, offset.x, offset.y)); }
		public Vector2 GetTextureOffset(string name) { var st = ST(name); return new Vector2(st.z, st.w); }

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		/// <summary>_Color; white when never set, as a fresh material of the usual shaders.</summary>
		public Color color { get { return values.Has("_Color") ? GetColor("_Color") : new Color(1f, 1f, 1f, 1f); } set { SetColor("_Color", value); } }
	}

	public sealed partial class MaterialPropertyBlock
	{
		/// <summary>The values set on this block.</summary>
		public readonly PropertyStore values = new PropertyStore();

		public void SetFloat(string name, float value) { values.Set(name, value); }
		public void SetFloat(int id, float value) { values.Set(id, value); }
		public void SetVectorArray(string name, List<Vector4> v) { values.Set(name, v.ToArray()); }
		public float GetFloat(string name) { return values.GetFloat(Shader.PropertyToID(name)); }
	}
}
