// Unity stand-in: members the effect, cloud and weather scripts call that the rest of the stand-in lacks (Mesh uv3/uv4/tangents, MaterialPropertyBlock vectors and colours, ParticleSystem.Particle with Set/GetParticles).
using System;

namespace UnityEngine
{
	public partial class Mesh
	{
		Vector2[] m_Uv3 = new Vector2[0], m_Uv4 = new Vector2[0];
		Vector4[] m_Tangents = new Vector4[0];

		public Vector2[] uv3 { get { return (Vector2[])m_Uv3.Clone(); } set { m_Uv3 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; } }
		public Vector2[] uv4 { get { return (Vector2[])m_Uv4.Clone(); } set { m_Uv4 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; } }
		public Vector4[] tangents { get { return (Vector4[])m_Tangents.Clone(); } set { m_Tangents = value != null ? (Vector4[])value.Clone() : new Vector4[0]; } }
	}

	public sealed partial class MaterialPropertyBlock
	{
		public void SetVector(string name, Vector4 value) { values.Set(name, value); }
		public void SetVector(int id, Vector4 value) { values.Set(id, value); }
		public void SetColor(string name, Color value) { values.Set(name, value); }
		public void SetColor(int id, Color value) { values.Set(id, value); }
		public Vector4 GetVector(string name) { return values.GetVector(Shader.PropertyToID(name)); }
	}

	public partial class ParticleSystem
	{
		/// <summary>One particle's state, as SetParticles/GetParticles exchange it.</summary>
		public partial struct Particle
		{
			public Vector3 position { get; set; }
			public Vector3 velocity { get; set; }
			public float rotation { get; set; }
			public float startSize { get; set; }
			public Color32 startColor { get; set; }
			public float startLifetime { get; set; }
			public float remainingLifetime { get; set; }
		}

		Particle[] m_SetParticles = new Particle[0];

		/// <summary>Replaces the live particles with the first size of the given ones (kept as given).</summary>
		public void SetParticles(Particle[] particles, int size)
		{
			size = Math.Max(0, Math.Min(size, Math.Min(particles.Length, maxParticlesValue)));
			m_SetParticles = new Particle[size];
			Array.Copy(particles, m_SetParticles, size);
		}

		/// <summary>Copies the particles set by SetParticles into the array; returns how many.</summary>
		public int GetParticles(Particle[] particles)
		{
			int n = Math.Min(particles.Length, m_SetParticles.Length);
			Array.Copy(m_SetParticles, particles, n);
			return n;
		}
	}
}
