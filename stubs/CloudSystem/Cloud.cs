// Stand-in for the Cloud System asset (Dalbedor.CloudSystem): the cloud, its particle data and its colour lookups.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalbedor.CloudSystem
{
	public abstract class CloudBase : MonoBehaviour
	{
		[SerializeField] float m_Scale = 1f;
		[NonSerialized] internal bool m_ParticleSystemHasChanged = true;

		/// <summary>Uniform scale of the particle layout; changing it rebuilds the particles.</summary>
		public float Scale
		{
			get { return m_Scale; }
			set { if (m_Scale == value) return; m_Scale = value; OnScaleChanged(); }
		}

		/// <summary>Marks the particles to be rebuilt before the next render.</summary>
		public void SetParticleSystemHasChanged() { m_ParticleSystemHasChanged = true; }

		protected virtual void OnScaleChanged() { SetParticleSystemHasChanged(); }
	}

	/// <summary>One particle as placed in the cloud (unscaled, cloud space).</summary>
	[Serializable]
	public abstract class ParticleData<C, PD, CD>
		where C : Cloud<C, PD, CD>
		where PD : ParticleData<C, PD, CD>
		where CD : CreatorData<C, PD, CD>
	{
		public Vector3 position;
		public Vector2 size = Vector2.one;
		public float rotation;
		public int uvIndex;
		public int shadingGroupIndex;
		public bool isCoreParticle;
		public Color color = Color.white;
	}

	/// <summary>The creation settings of a cloud (used by the asset's editor tools).</summary>
	[Serializable]
	public abstract class CreatorData<C, PD, CD>
		where C : Cloud<C, PD, CD>
		where PD : ParticleData<C, PD, CD>
		where CD : CreatorData<C, PD, CD>
	{
	}

	/// <summary>A particle as rendered this frame: scaled, in cloud space.</summary>
	public struct CloudParticle
	{
		public Vector3 position;
		public Vector2 size;
		public float rotation;
		public int uvIndex;
		public int shadingGroupIndex;
		public bool isCoreParticle;
		public bool isSquared;
		public Color particleColor;
	}

	[Serializable]
	public class CS_VerticalColor : IComparable<CS_VerticalColor>
	{
		public bool isPermanent = false;
		public float verticalFactor = 0f;
		public Color color = Color.white;

		/// <summary>By factor; at equal factors a permanent stop at 0 comes first and one at 1 last.</summary>
		public int CompareTo(CS_VerticalColor other)
		{
			int result = verticalFactor.CompareTo(other.verticalFactor);
			if (result == 0 && isPermanent != other.isPermanent)
			{
				if (verticalFactor == 0f) result = isPermanent ? -1 : 1;
				else if (verticalFactor == 1f) result = isPermanent ? 1 : -1;
			}
			return result;
		}
	}

	/// <summary>A cloud of camera-facing particles. Each frame it rebuilds its particles when they changed, sorts
	/// them back to front for the camera, and hands them to the cloud renderer on the same game object.</summary>
	public abstract class Cloud<C, PD, CD> : CloudBase
		where C : Cloud<C, PD, CD>
		where PD : ParticleData<C, PD, CD>
		where CD : CreatorData<C, PD, CD>
	{
		public List<PD> particleData = new List<PD>();
		public CD creatorData;
		public List<CS_ShadingGroup> shadingGroups = new List<CS_ShadingGroup>();
		public CS_VerticalColor[] verticalColors = new CS_VerticalColor[0];
		public CS_ShadingColor[] shadingColors = new CS_ShadingColor[0];
		public Color Tint = Color.white;
		[Range(0f, 1f)] public float CoreParticleTransparency = 1f;
		[Range(0f, 1f)] public float NonCoreParticleTransparency = 1f;
		public float VerticalShadingInfluence = 0.5f;
		public float ShadingGroupInfluence = 0.5f;
		/// <summary>Tiles of the particle texture sheet (uvIndex counts them row by row).</summary>
		public int textureColumns = 1, textureRows = 1;
		public Transform Sun;

		float m_Bottom, m_InverseHeight;
		float[] m_VerticalInverse = new float[0], m_ShadingInverse = new float[0];
		CloudParticle[] m_Particles = new CloudParticle[0];

		/// <summary>The particles of the last rebuild, back to front for the last camera.</summary>
		public CloudParticle[] Particles { get { return m_Particles; } }

		protected override void OnScaleChanged()
		{
			foreach (var g in shadingGroups) g.RecalculateScaledCenter(this);
			base.OnScaleChanged();
		}

		/// <summary>0 at the lowest particle edge, 1 at the highest.</summary>
		public float HeightToVerticalFactor(float height) { return (height - m_Bottom) * m_InverseHeight; }

		public Color VerticalColorAt(float factor)
		{
			if (verticalColors.Length == 0) return Color.white;
			if (verticalColors.Length == 1) return verticalColors[0].color;
			int i = 0;
			for (; i < verticalColors.Length - 2; ++i)
				if (verticalColors[i].verticalFactor <= factor && factor <= verticalColors[i + 1].verticalFactor) break;
			return Color.Lerp(verticalColors[i].color, verticalColors[i + 1].color, (factor - verticalColors[i].verticalFactor) * m_VerticalInverse[i]);
		}

		/// <summary>factor is the cosine between the sun direction and the direction from the shading centre (-1..1).</summary>
		public Color ShadingColorAt(float factor)
		{
			if (shadingColors.Length == 0) return Color.white;
			if (shadingColors.Length == 1) return shadingColors[0].color;
			int i = 0;
			for (; i < shadingColors.Length - 2; ++i)
				if (shadingColors[i].shadingFactor <= factor && factor <= shadingColors[i + 1].shadingFactor) break;
			return Color.Lerp(shadingColors[i].color, shadingColors[i + 1].color, (factor - shadingColors[i].shadingFactor) * m_ShadingInverse[i]);
		}

		/// <summary>Sun direction in cloud space (light travel direction; world forward without a sun).</summary>
		public Vector3 NormalizedSunDirection
		{
			get
			{
				Vector3 dir = Sun != null ? Sun.forward : Vector3.forward;
				return transform.worldToLocalMatrix.MultiplyVector(dir).normalized;
			}
		}

		void Rebuild()
		{
			m_ParticleSystemHasChanged = false;
			foreach (var g in shadingGroups) g.scaledCenter = Scale * g.center;
			var list = new CloudParticle[particleData.Count];
			float min = float.PositiveInfinity, max = float.NegativeInfinity;
			for (int i = 0; i < list.Length; i++)
			{
				PD d = particleData[i];
				var p = new CloudParticle
				{
					position = Scale * d.position, size = Scale * d.size, rotation = d.rotation, uvIndex = d.uvIndex,
					shadingGroupIndex = shadingGroups.Count > 0 ? Mathf.Clamp(d.shadingGroupIndex, 0, shadingGroups.Count - 1) : 0,
					isCoreParticle = d.isCoreParticle, isSquared = d.size.x == d.size.y, particleColor = d.color
				};
				float half = Mathf.Max(p.size.x, p.size.y) * 0.5f;
				min = Mathf.Min(min, p.position.y - half);
				max = Mathf.Max(max, p.position.y + half);
				list[i] = p;
			}
			m_Bottom = list.Length > 0 ? min : 0f;
			m_InverseHeight = list.Length > 0 && max > min ? 1f / (max - min) : 0f;
			Array.Sort(verticalColors);
			Array.Sort(shadingColors);
			m_VerticalInverse = new float[Math.Max(0, verticalColors.Length - 1)];
			for (int i = 0; i < m_VerticalInverse.Length; i++) m_VerticalInverse[i] = 1f / (verticalColors[i + 1].verticalFactor - verticalColors[i].verticalFactor);
			m_ShadingInverse = new float[Math.Max(0, shadingColors.Length - 1)];
			for (int i = 0; i < m_ShadingInverse.Length; i++) m_ShadingInverse[i] = 1f / (shadingColors[i + 1].shadingFactor - shadingColors[i].shadingFactor);
			m_Particles = list;
		}

		/// <summary>Sorts the particles farthest first along the camera's view direction (in cloud space).</summary>
		void SortForCamera(Camera camera)
		{
			Vector3 fwd = transform.InverseTransformDirection(camera.transform.forward);
			Array.Sort(m_Particles, (a, b) => Vector3.Dot(b.position, fwd).CompareTo(Vector3.Dot(a.position, fwd)));
		}

		protected virtual void LateUpdate()
		{
			var renderer = GetComponent<CloudRenderer<C, PD, CD>>();
			if (renderer == null || !renderer.enabled) return;
			if (m_ParticleSystemHasChanged) Rebuild();
			Camera camera = Camera.main;
			if (camera != null) SortForCamera(camera);
			renderer.Render((C)this, camera);
		}
	}
}

/// <summary>The creator settings bound to the CS_ cloud types.</summary>
[Serializable]
public class CS_CreatorData : Dalbedor.CloudSystem.CreatorData<CS_Cloud, CS_ParticleData, CS_CreatorData> { }
