// Unity stand-in: Physics queries (raycasts against the box, sphere, capsule and mesh-bounds colliders in the scene) and the colliders.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }

	public partial struct RaycastHit
	{
		internal Collider m_Collider;
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider => m_Collider;
		/// <summary>
		/// Always the collider's own transform in this stub; Unity gives the transform of the
		/// attached Rigidbody when the collider has one.
		/// </summary>
		public Transform transform => m_Collider != null ? m_Collider.transform : null;
	}

	public static partial class Physics
	{
		public const int IgnoreRaycastLayer = 1 << 2;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
		public const int AllLayers = ~0;
		public static bool queriesHitTriggers { get; set; } = true;

		public static bool Raycast(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
			=> Raycast(ray, out _, maxDistance, layerMask, queryTriggerInteraction);
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
			=> Raycast(new Ray(origin, direction), out _, maxDistance, layerMask, queryTriggerInteraction);
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
			=> Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask, queryTriggerInteraction);

		/// <summary>The nearest hit along the ray; a ray that starts inside a collider does not hit it.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			hitInfo = default;
			bool found = false;
			foreach (RaycastHit h in Hits(ray, maxDistance, layerMask, queryTriggerInteraction))
				if (!found || h.distance < hitInfo.distance) { hitInfo = h; found = true; }
			return found;
		}

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
			=> Hits(ray, maxDistance, layerMask, queryTriggerInteraction).ToArray();
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
			=> RaycastAll(new Ray(origin, direction), maxDistance, layerMask, queryTriggerInteraction);

		static List<RaycastHit> Hits(Ray ray, float maxDistance, int layerMask, QueryTriggerInteraction q)
		{
			var hits = new List<RaycastHit>();
			if (ray.direction.sqrMagnitude < 1e-12f) return hits;
			bool triggers = q == QueryTriggerInteraction.Collide || (q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);
			foreach (GameObject go in EngineLoop.AllGameObjects())
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.components.ToArray())
					if (c is Collider col && !col.destroyed && col.enabled && (triggers || !col.isTrigger)
						&& col.RaycastWorld(ray, maxDistance, out RaycastHit h)) hits.Add(h);
			}
			return hits;
		}

		[ModuleInitializer]
		internal static void HookPrimitives() => EngineLoop.OnCreatePrimitive += AddPrimitiveCollider;

		/// <summary>The collider that GameObject.CreatePrimitive gives each shape.</summary>
		static void AddPrimitiveCollider(GameObject go, PrimitiveType type)
		{
			switch (type)
			{
				case PrimitiveType.Cube: go.AddComponent<BoxCollider>(); break;
				case PrimitiveType.Sphere: go.AddComponent<SphereCollider>(); break;
				case PrimitiveType.Capsule: go.AddComponent<CapsuleCollider>(); break;
				case PrimitiveType.Cylinder: go.AddComponent<CapsuleCollider>(); break;
				default: go.AddComponent<MeshCollider>(); break;
			}
		}
	}

	public partial struct RaycastHit2D
	{
		public Vector2 point { get; set; }
		public Vector2 normal { get; set; }
		public float distance { get; set; }
		public float fraction { get; set; }
		public Transform transform { get; set; }
	}

	public static partial class Physics2D
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		/// <summary>The stand-in has no 2D colliders, so a ray meets nothing.</summary>
		public static RaycastHit2D GetRayIntersection(Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => default;
	}

	public partial class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public float contactOffset { get; set; } = 0.01f;

		/// <summary>The world-space box around the collider.</summary>
		public Bounds bounds
		{
			get
			{
				Bounds local = LocalBounds();
				Vector3 lo = Vector3.zero, hi = Vector3.zero;
				for (int i = 0; i < 8; i++)
				{
					Vector3 corner = local.center + Vector3.Scale(local.extents, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
					Vector3 w = transform.TransformPoint(corner);
					lo = i == 0 ? w : Vector3.Min(lo, w);
					hi = i == 0 ? w : Vector3.Max(hi, w);
				}
				var b = new Bounds();
				b.SetMinMax(lo, hi);
				return b;
			}
		}

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			return enabled && gameObject.activeInHierarchy && RaycastWorld(ray, maxDistance, out hitInfo);
		}

		internal virtual Bounds LocalBounds() => new Bounds(Vector3.zero, Vector3.zero);

		/// <summary>Default shape: the local box, met in the collider's own space (scale and rotation included).</summary>
		internal virtual bool RaycastWorld(Ray ray, float maxDistance, out RaycastHit hit) => RaycastBox(ray, maxDistance, LocalBounds(), out hit);

		internal bool RaycastBox(Ray ray, float maxDistance, Bounds box, out RaycastHit hit)
		{
			hit = default;
			Transform t = transform;
			Vector3 o = t.InverseTransformPoint(ray.origin), d = t.InverseTransformVector(ray.direction);
			Vector3 lo = box.min, hi = box.max;
			float tNear = float.NegativeInfinity, tFar = float.PositiveInfinity;
			int axis = -1; float sign = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-12f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				float s = -1f;
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; s = 1f; }
				if (t1 > tNear) { tNear = t1; axis = i; sign = s; }
				if (t2 < tFar) tFar = t2;
				if (tNear > tFar) return false;
			}
			if (axis < 0 || tNear < 0f || tNear > maxDistance) return false;
			Vector3 n = Vector3.zero;
			n[axis] = sign;
			Vector3 scale = t.lossyScale;
			Vector3 wn = t.rotation * new Vector3(n.x / NonZero(scale.x), n.y / NonZero(scale.y), n.z / NonZero(scale.z));
			hit = new RaycastHit { m_Collider = this, distance = tNear, point = ray.GetPoint(tNear), normal = wn.normalized };
			return true;
		}
		static float NonZero(float v) => Math.Abs(v) < 1e-12f ? 1e-12f : v;

		internal float MaxAbsScale(int skipAxis = -1)
		{
			Vector3 s = transform.lossyScale;
			float m = 0f;
			for (int i = 0; i < 3; i++) if (i != skipAxis) m = Math.Max(m, Math.Abs(s[i]));
			return m;
		}

		/// <summary>Distance along the ray to a sphere, entered from outside.</summary>
		internal static bool RaySphere(Ray ray, Vector3 c, float r, out float dist)
		{
			dist = 0f;
			Vector3 oc = ray.origin - c;
			float b = Vector3.Dot(oc, ray.direction), cc = oc.sqrMagnitude - r * r;
			if (cc <= 0f) return false;
			float disc = b * b - cc;
			if (disc < 0f || b > 0f) return false;
			dist = -b - (float)Math.Sqrt(disc);
			return true;
		}

		internal RaycastHit MakeHit(Ray ray, float dist, Vector3 normal)
			=> new RaycastHit { m_Collider = this, distance = dist, point = ray.GetPoint(dist), normal = normal.normalized };
	}

	public partial class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Bounds LocalBounds() => new Bounds(center, new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)));
	}

	public partial class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		internal override Bounds LocalBounds() => new Bounds(center, Vector3.one * (2f * radius));
		internal override bool RaycastWorld(Ray ray, float maxDistance, out RaycastHit hit)
		{
			hit = default;
			Vector3 c = transform.TransformPoint(center);
			if (!RaySphere(ray, c, Math.Abs(radius) * MaxAbsScale(), out float dist) || dist > maxDistance) return false;
			hit = MakeHit(ray, dist, ray.GetPoint(dist) - c);
			return true;
		}
	}

	public partial class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		/// <summary>The capsule's axis: 0 = X, 1 = Y, 2 = Z.</summary>
		public int direction { get; set; } = 1;

		internal override Bounds LocalBounds()
		{
			Vector3 size = Vector3.one * (2f * radius);
			size[direction] = Math.Max(height, 2f * radius);
			return new Bounds(center, size);
		}

		internal override bool RaycastWorld(Ray ray, float maxDistance, out RaycastHit hit)
		{
			hit = default;
			Vector3 axisLocal = Vector3.zero;
			axisLocal[direction] = 1f;
			Vector3 c = transform.TransformPoint(center);
			Vector3 axis = transform.rotation * axisLocal;
			float r = Math.Abs(radius) * MaxAbsScale(direction);
			float half = Math.Max(0f, Math.Abs(height * transform.lossyScale[direction]) * 0.5f - r);
			Vector3 a = c - axis * half, b = c + axis * half;
			// Inside: no hit, as for every collider.
			if (SegmentDistance(ray.origin, a, b) <= r) return false;
			float best = float.PositiveInfinity; Vector3 normal = Vector3.zero;
			// The side: the ray against the infinite cylinder, kept where it lies between the caps.
			Vector3 oc = ray.origin - a, dir = ray.direction;
			Vector3 dp = dir - axis * Vector3.Dot(dir, axis), op = oc - axis * Vector3.Dot(oc, axis);
			float qa = dp.sqrMagnitude, qb = 2f * Vector3.Dot(dp, op), qc = op.sqrMagnitude - r * r;
			float disc = qb * qb - 4f * qa * qc;
			if (qa > 1e-12f && disc >= 0f)
			{
				float tt = (-qb - (float)Math.Sqrt(disc)) / (2f * qa);
				float along = Vector3.Dot(ray.GetPoint(tt) - a, axis);
				if (tt >= 0f && along >= 0f && along <= 2f * half) { best = tt; normal = op + dp * tt; }
			}
			foreach (Vector3 e in new[] { a, b })
				if (RaySphere(ray, e, r, out float ts) && ts < best) { best = ts; normal = ray.GetPoint(ts) - e; }
			if (best > maxDistance) return false;
			hit = MakeHit(ray, best, normal);
			return true;
		}

		static float SegmentDistance(Vector3 p, Vector3 a, Vector3 b)
		{
			Vector3 ab = b - a;
			float len = ab.sqrMagnitude;
			float t = len < 1e-12f ? 0f : Mathf.Clamp01(Vector3.Dot(p - a, ab) / len);
			return Vector3.Distance(p, a + ab * t);
		}
	}

	/// <summary>Met by the bounds of its mesh (the mesh of the object's MeshFilter when none is set).</summary>
	public partial class MeshCollider : Collider
	{
		Mesh mesh;
		public Mesh sharedMesh { get => mesh ?? GetComponent<MeshFilter>()?.sharedMesh; set => mesh = value; }
		public bool convex { get; set; }
		internal override Bounds LocalBounds() => sharedMesh != null ? sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.zero);
		internal override bool RaycastWorld(Ray ray, float maxDistance, out RaycastHit hit)
		{
			hit = default;
			return sharedMesh != null && RaycastBox(ray, maxDistance, LocalBounds(), out hit);
		}
	}
}
