// Unity stand-in: Mesh (vertex data in memory) and StaticBatchingUtility (real merging into a combined mesh).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Mesh : Object
	{
		/// <summary>
		/// Mesh data lives only in managed arrays, each given out and taken in as a copy, with no
		/// GPU buffers. Indices are never checked against vertexCount, unlike Unity, which rejects
		/// a triangle or index list that refers to a vertex past the end. Static batching really
		/// merges the meshes here: the source submeshes go into new combined meshes that the
		/// filters then share.
		/// </summary>
		Vector3[] m_Vertices = new Vector3[0];
		Vector3[] m_Normals = new Vector3[0];
		Color[] m_Colors = new Color[0];
		Vector2[] m_Uv = new Vector2[0], m_Uv2 = new Vector2[0];
		List<int[]> m_Indices = new List<int[]> { new int[0] };
		List<MeshTopology> m_Topology = new List<MeshTopology> { MeshTopology.Triangles };
		Bounds m_Bounds;

		public Mesh() { }
		protected internal override Object CloneForInstantiate() { var m = new Mesh(); m.CopyFrom(this); return m; }

		public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; RecalculateBounds(); } }
		public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = value != null ? (Vector3[])value.Clone() : new Vector3[0]; } }
		public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = value != null ? (Color[])value.Clone() : new Color[0]; } }
		public Vector2[] uv { get { return (Vector2[])m_Uv.Clone(); } set { m_Uv = value != null ? (Vector2[])value.Clone() : new Vector2[0]; } }
		public Vector2[] uv2 { get { return (Vector2[])m_Uv2.Clone(); } set { m_Uv2 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; } }
		public int vertexCount { get { return m_Vertices.Length; } }
		public int subMeshCount
		{
			get { return m_Indices.Count; }
			set { while (m_Indices.Count < value) { m_Indices.Add(new int[0]); m_Topology.Add(MeshTopology.Triangles); } while (m_Indices.Count > Math.Max(1, value)) { m_Indices.RemoveAt(m_Indices.Count - 1); m_Topology.RemoveAt(m_Topology.Count - 1); } }
		}
		/// <summary>All submeshes' triangle indices; setting makes one submesh.</summary>
		public int[] triangles
		{
			get { var l = new List<int>(); for (int i = 0; i < m_Indices.Count; i++) if (m_Topology[i] == MeshTopology.Triangles) l.AddRange(m_Indices[i]); return l.ToArray(); }
			set { subMeshCount = 1; m_Indices[0] = value != null ? (int[])value.Clone() : new int[0]; m_Topology[0] = MeshTopology.Triangles; }
		}
		public Bounds bounds { get { return m_Bounds; } set { m_Bounds = value; } }

		public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
		/// <summary>
		/// A submesh index at or past subMeshCount grows the mesh to submesh + 1 submeshes, unlike
		/// Unity, which reports an error for an out-of-range submesh and sets nothing.
		/// </summary>
		public void SetIndices(int[] indices, MeshTopology topology, int submesh, bool calculateBounds = true)
		{
			if (submesh >= subMeshCount) subMeshCount = submesh + 1;
			m_Indices[submesh] = (int[])indices.Clone();
			m_Topology[submesh] = topology;
			if (calculateBounds) RecalculateBounds();
		}
		public int[] GetIndices(int submesh) { return (int[])m_Indices[submesh].Clone(); }
		public void Clear(bool keepVertexLayout = true)
		{
			m_Vertices = new Vector3[0]; m_Normals = new Vector3[0]; m_Colors = new Color[0];
			m_Uv = new Vector2[0]; m_Uv2 = new Vector2[0]; m_Indices = new List<int[]> { new int[0] }; m_Topology = new List<MeshTopology> { MeshTopology.Triangles };
			m_Bounds = new Bounds(Vector3.zero, Vector3.zero);
		}
		public void RecalculateBounds()
		{
			if (m_Vertices.Length == 0) { m_Bounds = new Bounds(Vector3.zero, Vector3.zero); return; }
			Vector3 min = m_Vertices[0], max = m_Vertices[0];
			foreach (var v in m_Vertices) { min = Vector3.Min(min, v); max = Vector3.Max(max, v); }
			m_Bounds = new Bounds((min + max) * 0.5f, max - min);
		}
		/// <summary>There is no GPU copy to make.</summary>
		public void UploadMeshData(bool markNoLongerReadable) { }

		/// <summary>Makes this mesh a copy of another's data.</summary>
		public void CopyFrom(Mesh o)
		{
			m_Vertices = (Vector3[])o.m_Vertices.Clone(); m_Normals = (Vector3[])o.m_Normals.Clone();
			m_Colors = (Color[])o.m_Colors.Clone(); m_Uv = (Vector2[])o.m_Uv.Clone(); m_Uv2 = (Vector2[])o.m_Uv2.Clone();
			m_Indices = new List<int[]>(); foreach (var i in o.m_Indices) m_Indices.Add((int[])i.Clone());
			m_Topology = new List<MeshTopology>(o.m_Topology); m_Bounds = o.m_Bounds;
		}
	}

	public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

	public static partial class StaticBatchingUtility
	{
		/// <summary>Merges the meshes of the given objects (their MeshFilter + enabled MeshRenderer, not yet batched) into
		/// combined meshes in the root's space, at most 64000 vertices each, one submesh per source submesh; each filter
		/// then shares its combined mesh, named "Combined Mesh (root: name)", and each renderer is marked static-batched.</summary>
		public static void Combine(GameObject[] gos, GameObject staticBatchRoot)
		{
			Matrix4x4 toRoot = staticBatchRoot != null ? staticBatchRoot.transform.worldToLocalMatrix : Matrix4x4.identity;
			string root = staticBatchRoot != null ? staticBatchRoot.name : "scene";
			var batch = new List<MeshFilter>();
			int count = 0;
			foreach (var go in gos)
			{
				if (go == null) continue;
				var f = go.GetComponent<MeshFilter>();
				var r = go.GetComponent<MeshRenderer>();
				if (f == null || f.sharedMesh == null || r == null || !r.enabled || r.isPartOfStaticBatch) continue;
				if (count + f.sharedMesh.vertexCount > 64000 && batch.Count > 0) { Merge(batch, toRoot, root); batch.Clear(); count = 0; }
				batch.Add(f);
				count += f.sharedMesh.vertexCount;
			}
			if (batch.Count > 0) Merge(batch, toRoot, root);
		}

		public static void Combine(GameObject staticBatchRoot)
		{
			var l = new List<GameObject>();
			foreach (var f in staticBatchRoot.GetComponentsInChildren<MeshFilter>()) l.Add(f.gameObject);
			Combine(l.ToArray(), staticBatchRoot);
		}

		static void Merge(List<MeshFilter> filters, Matrix4x4 toRoot, string root)
		{
			var v = new List<Vector3>(); var n = new List<Vector3>(); var uv = new List<Vector2>(); var uv2 = new List<Vector2>(); var col = new List<Color>();
			var subs = new List<int[]>();
			foreach (var f in filters)
			{
				Mesh m = f.sharedMesh;
				Matrix4x4 w = toRoot * f.transform.localToWorldMatrix;
				int b = v.Count;
				var mv = m.vertices; var mn = m.normals; var mu = m.uv; var mu2 = m.uv2; var mc = m.colors;
				for (int i = 0; i < mv.Length; i++)
				{
					v.Add(w.MultiplyPoint(mv[i]));
					n.Add(i < mn.Length ? w.MultiplyVector(mn[i]).normalized : Vector3.zero);
					uv.Add(i < mu.Length ? mu[i] : Vector2.zero);
					uv2.Add(i < mu2.Length ? mu2[i] : Vector2.zero);
					col.Add(i < mc.Length ? mc[i] : new Color(1f, 1f, 1f, 1f));
				}
				for (int s = 0; s < m.subMeshCount; s++)
				{
					var idx = m.GetIndices(s);
					for (int i = 0; i < idx.Length; i++) idx[i] += b;
					subs.Add(idx);
				}
			}
			var c = new Mesh { name = "Combined Mesh (root: " + root + ")" };
			c.vertices = v.ToArray(); c.normals = n.ToArray(); c.uv = uv.ToArray(); c.uv2 = uv2.ToArray(); c.colors = col.ToArray();
			c.subMeshCount = subs.Count;
			for (int s = 0; s < subs.Count; s++) c.SetIndices(subs[s], MeshTopology.Triangles, s, false);
			foreach (var f in filters) { f.sharedMesh = c; f.GetComponent<MeshRenderer>().isPartOfStaticBatch = true; }
		}
	}
}
