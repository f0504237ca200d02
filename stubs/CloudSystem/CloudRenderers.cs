// Stand-in for the Cloud System asset (Dalbedor.CloudSystem): the cloud renderers (mesh built on worker threads, or Shuriken particles).
using System;
using System.Threading;
using UnityEngine;

namespace Dalbedor.CloudSystem
{
	/// <summary>Draws a cloud; sits on the cloud's game object.</summary>
	public abstract class CloudRenderer<C, PD, CD> : MonoBehaviour
		where C : Cloud<C, PD, CD>
		where PD : ParticleData<C, PD, CD>
		where CD : CreatorData<C, PD, CD>
	{
		public bool useParticleColor = false;

		public abstract bool IsSupportedInCloudSystemFree { get; }
		public abstract bool SupportsNonSquaredParticles { get; }
		public abstract bool SupportsVerticalColors { get; }
		public abstract bool SupportsShadingGroups { get; }
		public abstract bool SupportsTint { get; }

		public abstract void Render(C cloud, Camera camera);
	}

	/// <summary>The particle range one worker fills, and the event it sets when done.</summary>
	public class CustomRendererArguments
	{
		public int leftIndex;
		public int rightIndex;
		public AutoResetEvent autoResetEvent;
	}

	/// <summary>Builds one camera-facing quad per particle into a mesh (MeshFilter on this object). Subclasses fill
	/// vertices, UVs and colours in UpdateMesh, which runs on worker threads over disjoint particle ranges.</summary>
	public abstract class CustomCloudRenderer<C, PD, CD> : CloudRenderer<C, PD, CD>
		where C : Cloud<C, PD, CD>
		where PD : ParticleData<C, PD, CD>
		where CD : CreatorData<C, PD, CD>
	{
		protected CloudParticle[] m_Particles;
		protected Vector3[] m_Vertices = new Vector3[0];
		protected Vector2[] m_UVs = new Vector2[0];
		protected Color[] m_VertexColors = new Color[0];
		/// <summary>[uvIndex, corner]: corners in vertex order -x+y, -x-y, +x+y, +x-y.</summary>
		protected Vector2[,] m_UVLookupTable = new Vector2[1, 4];
		protected C m_CloudRendererData;
		/// <summary>Turns the particle plane to face the camera, in cloud space.</summary>
		protected Matrix4x4 m_ParticleToCameraSpaceMatrix = Matrix4x4.identity;
		protected Vector3 m_NormalizedSunDirection = Vector3.forward;
		Mesh m_Mesh;

		protected abstract void UpdateMesh(object a_State);

		public override void Render(C cloud, Camera camera)
		{
			m_CloudRendererData = cloud;
			m_Particles = cloud.Particles;
			m_NormalizedSunDirection = cloud.NormalizedSunDirection;
			Quaternion toCamera = camera != null ? Quaternion.Inverse(cloud.transform.rotation) * camera.transform.rotation : Quaternion.identity;
			m_ParticleToCameraSpaceMatrix = Matrix4x4.TRS(Vector3.zero, toCamera, Vector3.one);
			BuildUVLookupTable(Math.Max(1, cloud.textureColumns), Math.Max(1, cloud.textureRows));
			int count = m_Particles.Length;
			if (m_Vertices.Length != count * 4)
			{
				m_Vertices = new Vector3[count * 4];
				m_UVs = new Vector2[count * 4];
				m_VertexColors = new Color[count * 4];
			}

			int workers = Math.Max(1, Math.Min(Math.Min(Environment.ProcessorCount, 16), count / 64));
			var events = new AutoResetEvent[workers];
			Exception error = null;
			for (int w = 0; w < workers; w++)
			{
				events[w] = new AutoResetEvent(false);
				var args = new CustomRendererArguments { leftIndex = count * w / workers, rightIndex = count * (w + 1) / workers, autoResetEvent = events[w] };
				WaitCallback run = s =>
				{
					try { UpdateMesh(s); }
					catch (Exception e) { error = e; ((CustomRendererArguments)s).autoResetEvent.Set(); }
				};
				if (w == workers - 1) run(args);
				else ThreadPool.QueueUserWorkItem(run, args);
			}
			WaitHandle.WaitAll(events);
			foreach (var e in events) e.Dispose();
			if (error != null) throw error;

			if (m_Mesh == null) m_Mesh = new Mesh { name = "Cloud" };
			var triangles = new int[count * 6];
			for (int i = 0; i < count; i++)
			{
				int v = i * 4, t = i * 6;
				triangles[t] = v; triangles[t + 1] = v + 2; triangles[t + 2] = v + 1;
				triangles[t + 3] = v + 1; triangles[t + 4] = v + 2; triangles[t + 5] = v + 3;
			}
			m_Mesh.Clear();
			m_Mesh.vertices = m_Vertices;
			m_Mesh.uv = m_UVs;
			m_Mesh.colors = m_VertexColors;
			m_Mesh.triangles = triangles;
			var filter = GetComponent<MeshFilter>();
			if (filter == null) filter = gameObject.AddComponent<MeshFilter>();
			filter.sharedMesh = m_Mesh;
		}

		void BuildUVLookupTable(int columns, int rows)
		{
			if (m_UVLookupTable.GetLength(0) == columns * rows) return;
			m_UVLookupTable = new Vector2[columns * rows, 4];
			for (int i = 0; i < columns * rows; i++)
			{
				float u0 = (float)(i % columns) / columns, u1 = u0 + 1f / columns;
				float v1 = 1f - (float)(i / columns) / rows, v0 = v1 - 1f / rows;
				m_UVLookupTable[i, 0] = new Vector2(u0, v1);
				m_UVLookupTable[i, 1] = new Vector2(u0, v0);
				m_UVLookupTable[i, 2] = new Vector2(u1, v1);
				m_UVLookupTable[i, 3] = new Vector2(u1, v0);
			}
		}
	}

	/// <summary>Hands the cloud's particles to the Shuriken ParticleSystem on this object, one colour per particle:
	/// tint, height gradient, sun shading by group, or both blended, as the subclass supports.</summary>
	public abstract class ShurikenCloudRenderer<C, PD, CD> : CloudRenderer<C, PD, CD>
		where C : Cloud<C, PD, CD>
		where PD : ParticleData<C, PD, CD>
		where CD : CreatorData<C, PD, CD>
	{
		public override bool IsSupportedInCloudSystemFree { get { return true; } }
		public override bool SupportsNonSquaredParticles { get { return false; } }
		public override bool SupportsTint { get { return true; } }

		ParticleSystem.Particle[] m_Buffer = new ParticleSystem.Particle[0];

		public override void Render(C cloud, Camera camera)
		{
			var ps = GetComponent<ParticleSystem>();
			if (ps == null) return;
			CloudParticle[] particles = cloud.Particles;
			if (m_Buffer.Length != particles.Length) m_Buffer = new ParticleSystem.Particle[particles.Length];
			Vector3 sun = cloud.NormalizedSunDirection;
			for (int i = 0; i < particles.Length; i++)
			{
				CloudParticle p = particles[i];
				Color color = Color.white;
				Color vertical = SupportsVerticalColors ? cloud.VerticalColorAt(cloud.HeightToVerticalFactor(p.position.y)) : Color.white;
				Color shading = Color.white;
				if (SupportsShadingGroups && cloud.shadingGroups.Count > 0)
					shading = cloud.ShadingColorAt(Vector3.Dot(sun, (p.position - cloud.shadingGroups[p.shadingGroupIndex].scaledCenter).normalized));
				if (SupportsVerticalColors && SupportsShadingGroups) color = cloud.VerticalShadingInfluence * vertical + cloud.ShadingGroupInfluence * shading;
				else if (SupportsVerticalColors) color = vertical;
				else if (SupportsShadingGroups) color = shading;
				color.a *= p.isCoreParticle ? cloud.CoreParticleTransparency : cloud.NonCoreParticleTransparency;
				Color tint = useParticleColor ? cloud.Tint * p.particleColor : cloud.Tint;
				m_Buffer[i] = new ParticleSystem.Particle
				{
					position = p.position, rotation = p.rotation, startSize = p.size.x, startColor = tint * color,
					startLifetime = float.PositiveInfinity, remainingLifetime = float.PositiveInfinity
				};
			}
			ps.SetParticles(m_Buffer, m_Buffer.Length);
		}
	}

	public abstract class ShurikenTintRenderer<C, PD, CD> : ShurikenCloudRenderer<C, PD, CD>
		where C : Cloud<C, PD, CD> where PD : ParticleData<C, PD, CD> where CD : CreatorData<C, PD, CD>
	{
		public override bool SupportsVerticalColors { get { return false; } }
		public override bool SupportsShadingGroups { get { return false; } }
	}

	public abstract class ShurikenVerticalColorRenderer<C, PD, CD> : ShurikenCloudRenderer<C, PD, CD>
		where C : Cloud<C, PD, CD> where PD : ParticleData<C, PD, CD> where CD : CreatorData<C, PD, CD>
	{
		public override bool IsSupportedInCloudSystemFree { get { return false; } }
		public override bool SupportsVerticalColors { get { return true; } }
		public override bool SupportsShadingGroups { get { return false; } }
	}

	public abstract class ShurikenShadingGroupRenderer<C, PD, CD> : ShurikenCloudRenderer<C, PD, CD>
		where C : Cloud<C, PD, CD> where PD : ParticleData<C, PD, CD> where CD : CreatorData<C, PD, CD>
	{
		public override bool IsSupportedInCloudSystemFree { get { return false; } }
		public override bool SupportsVerticalColors { get { return false; } }
		public override bool SupportsShadingGroups { get { return true; } }
	}

	public abstract class ShurikenVerticalColorWithShadingGroupRenderer<C, PD, CD> : ShurikenCloudRenderer<C, PD, CD>
		where C : Cloud<C, PD, CD> where PD : ParticleData<C, PD, CD> where CD : CreatorData<C, PD, CD>
	{
		public override bool IsSupportedInCloudSystemFree { get { return false; } }
		public override bool SupportsVerticalColors { get { return true; } }
		public override bool SupportsShadingGroups { get { return true; } }
	}
}
