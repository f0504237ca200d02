// Unity stand-in: Renderer, MeshRenderer, SkinnedMeshRenderer, LineRenderer, MeshFilter (materials, lightmap data, visibility).
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public partial class Renderer : Component
	{
		/// <summary>
		/// Renderers hold materials, lightmap, shadow and probe settings only as data, and nothing
		/// is drawn from them. isVisible changes only when UpdateVisibility is called with a set of
		/// cameras, and that call also sends OnBecameVisible and OnBecameInvisible. In Unity these
		/// come from the engine's own culling for every camera that renders. A renderer therefore
		/// keeps its last value here until the next such call.
		/// </summary>
		Material[] m_Shared = new Material[0];
		bool[] m_Instanced = new bool[0];

		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }

		/// <summary>A copy shares the materials (as shared ones).</summary>
		protected internal override Object CloneForInstantiate()
		{
			var r = (Renderer)base.CloneForInstantiate();
			r.m_Shared = (Material[])m_Shared.Clone();
			r.m_Instanced = new bool[m_Shared.Length];
			r.isVisible = false;
			return r;
		}
		/// <summary>-1: no lightmap.</summary>
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		public bool receiveShadows { get; set; } = true;
		public LightProbeUsage lightProbeUsage { get; set; } = LightProbeUsage.BlendProbes;
		public ReflectionProbeUsage reflectionProbeUsage { get; set; } = ReflectionProbeUsage.BlendProbes;
		public bool isPartOfStaticBatch { get; internal set; }

		public Material sharedMaterial
		{
			get { return m_Shared.Length > 0 ? m_Shared[0] : null; }
			set { if (m_Shared.Length == 0) { m_Shared = new Material[1]; m_Instanced = new bool[1]; } m_Shared[0] = value; m_Instanced[0] = false; }
		}
		public Material[] sharedMaterials
		{
			get { return (Material[])m_Shared.Clone(); }
			set { m_Shared = value != null ? (Material[])value.Clone() : new Material[0]; m_Instanced = new bool[m_Shared.Length]; }
		}
		/// <summary>The first material, copied for this renderer on first use (as Unity's "(Instance)").</summary>
		public Material material
		{
			get { return Instance(0); }
			set { sharedMaterial = value; if (m_Instanced.Length > 0) m_Instanced[0] = true; }
		}
		public Material[] materials
		{
			get { var r = new Material[m_Shared.Length]; for (int i = 0; i < r.Length; i++) r[i] = Instance(i); return r; }
			set { sharedMaterials = value; for (int i = 0; i < m_Instanced.Length; i++) m_Instanced[i] = true; }
		}
		PropertyStore m_Block;
		/// <summary>Copies this renderer's per-renderer overrides into the block.</summary>
		public void GetPropertyBlock(MaterialPropertyBlock properties) { properties.values.Clear(); if (m_Block != null) m_Block.CopyTo(properties.values); }
		public void SetPropertyBlock(MaterialPropertyBlock properties) { m_Block = new PropertyStore(); if (properties != null) properties.values.CopyTo(m_Block); }
		Material Instance(int i)
		{
			if (i >= m_Shared.Length || m_Shared[i] == null) return null;
			if (!m_Instanced[i]) { m_Shared[i] = new Material(m_Shared[i]) { name = m_Shared[i].name + " (Instance)" }; m_Instanced[i] = true; }
			return m_Shared[i];
		}

		/// <summary>The mesh this renderer draws (from its MeshFilter; a SkinnedMeshRenderer's own).</summary>
		internal virtual Mesh drawnMesh { get { var f = GetComponent<MeshFilter>(); return f != null ? f.sharedMesh : null; } }

		/// <summary>World axis-aligned box of the drawn mesh's bounds (a point at the position when there is no mesh).</summary>
		public Bounds bounds
		{
			get
			{
				var m = drawnMesh;
				var t = transform;
				if (m == null) return new Bounds(t.position, Vector3.zero);
				Bounds b = m.bounds;
				Matrix4x4 w = t.localToWorldMatrix;
				Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
				foreach (var c in Corners(b)) { var p = w.MultiplyPoint(c); min = Vector3.Min(min, p); max = Vector3.Max(max, p); }
				return new Bounds((min + max) * 0.5f, max - min);
			}
		}
		static Vector3[] Corners(Bounds b)
		{
			Vector3 a = b.min, z = b.max;
			return new[] { a, new Vector3(z.x, a.y, a.z), new Vector3(a.x, z.y, a.z), new Vector3(a.x, a.y, z.z),
				new Vector3(z.x, z.y, a.z), new Vector3(z.x, a.y, z.z), new Vector3(a.x, z.y, z.z), z };
		}

		/// <summary>Seen by some camera in the last render step.</summary>
		public bool isVisible { get; private set; }

		static readonly List<Renderer> s_Visible = new List<Renderer>();

		/// <summary>Marks each renderer seen or not by the cameras (enabled, active, on a culled-in layer, bounds not wholly
		/// outside one frustum plane), and sends OnBecameVisible / OnBecameInvisible to its object on a change (also when a
		/// seen renderer's object was deactivated or destroyed).</summary>
		public static void UpdateVisibility(Camera[] cameras)
		{
			var now = new HashSet<Renderer>();
			foreach (var r in FindObjectsOfType<Renderer>())
			{
				if (r == null || !r.enabled) continue;
				Vector3[] corners = null;
				foreach (var c in cameras)
				{
					if (c == null || (c.cullingMask & (1 << r.gameObject.layer)) == 0) continue;
					if (corners == null) corners = Corners(r.bounds);
					if (InFrustum(c.projectionMatrix * c.worldToCameraMatrix, corners)) { now.Add(r); break; }
				}
			}
			foreach (var r in s_Visible.ToArray())
				if (!now.Contains(r))
				{
					r.isVisible = false;
					if (r != null) r.gameObject.SendMessage("OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
				}
			foreach (var r in now)
				if (!r.isVisible) { r.isVisible = true; r.gameObject.SendMessage("OnBecameVisible", SendMessageOptions.DontRequireReceiver); }
			s_Visible.Clear();
			s_Visible.AddRange(now);
		}

		static bool InFrustum(Matrix4x4 vp, Vector3[] corners)
		{
			int outside = 0x3F;
			foreach (var p in corners)
			{
				Vector4 v = vp * new Vector4(p.x, p.y, p.z, 1f);
				int o = 0;
				if (v.x < -v.w) o |= 1; if (v.x > v.w) o |= 2;
				if (v.y < -v.w) o |= 4; if (v.y > v.w) o |= 8;
				if (v.z < -v.w) o |= 16; if (v.z > v.w) o |= 32;
				outside &= o;
			}
			return outside == 0;
		}
	}

	public partial class MeshRenderer : Renderer
	{
	}

	public partial class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		internal override Mesh drawnMesh { get { return sharedMesh; } }
	}

	public partial class LineRenderer : Renderer
	{
		Vector3[] m_Positions = new Vector3[0];
		public int positionCount { get { return m_Positions.Length; } set { Array.Resize(ref m_Positions, Math.Max(0, value)); } }
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public float widthMultiplier { get; set; } = 1f;
		public bool useWorldSpace { get; set; } = true;
		protected internal override Object CloneForInstantiate()
		{
			var l = (LineRenderer)base.CloneForInstantiate();
			l.m_Positions = (Vector3[])m_Positions.Clone();
			return l;
		}
		public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
		public Vector3 GetPosition(int index) { return m_Positions[index]; }
	}

	public partial class MeshFilter : Component
	{
		Mesh m_Mesh;
		bool m_Instanced;
		public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; m_Instanced = false; } }
		protected internal override Object CloneForInstantiate() { var f = (MeshFilter)base.CloneForInstantiate(); f.m_Instanced = false; return f; }
		/// <summary>The mesh, copied for this filter on first use.</summary>
		public Mesh mesh
		{
			get
			{
				if (m_Mesh != null && !m_Instanced) { var c = new Mesh(); c.CopyFrom(m_Mesh); c.name = m_Mesh.name + " Instance"; m_Mesh = c; m_Instanced = true; }
				return m_Mesh;
			}
			set { m_Mesh = value; m_Instanced = true; }
		}
	}
}
