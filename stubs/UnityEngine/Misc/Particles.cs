// Unity stand-in: ParticleSystem (timed by the clock; particle count from emission rate and lifetime), TrailRenderer.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

	public partial class ParticleSystem : Component
	{
		public partial struct MinMaxCurve
		{
			public float constant { get; set; }
			public MinMaxCurve(float constant) { this.constant = constant; }
			public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
		}

		/// <summary>The main module: a view on the system's settings, as in Unity.</summary>
		public partial struct MainModule
		{
			readonly ParticleSystem ps;
			internal MainModule(ParticleSystem ps) { this.ps = ps; }
			public float duration { get => ps.durationValue; set => ps.durationValue = Math.Max(0.05f, value); }
			public bool loop { get => ps.loopValue; set => ps.loopValue = value; }
			public bool playOnAwake { get => ps.playOnAwakeValue; set => ps.playOnAwakeValue = value; }
			public float simulationSpeed { get => ps.simSpeed; set { ps.Sync(); ps.simSpeed = value; } }
			public MinMaxCurve startLifetime { get => ps.lifetime; set => ps.lifetime = value.constant; }
			public int maxParticles { get => ps.maxParticlesValue; set => ps.maxParticlesValue = Math.Max(0, value); }
		}

		public partial struct EmissionModule
		{
			readonly ParticleSystem ps;
			internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
			public bool enabled { get => ps.emissionOn; set => ps.emissionOn = value; }
			public MinMaxCurve rateOverTime { get => ps.rate; set => ps.rate = value.constant; }
		}

		float durationValue = 5f, simSpeed = 1f, lifetime = 5f, rate = 10f;
		bool loopValue = true, playOnAwakeValue = true, emissionOn = true;
		int maxParticlesValue = 1000;
		bool playing, paused;
		float t, lastSync, stopAt = float.PositiveInfinity, clearedAt = float.NegativeInfinity;

		public MainModule main => new MainModule(this);
		public EmissionModule emission => new EmissionModule(this);
		public float duration => durationValue;
		public float time { get { Sync(); return t; } set { Sync(); t = Math.Max(0f, value); } }
		public bool isPlaying { get { Sync(); return playing && !paused; } }
		public bool isPaused { get { Sync(); return paused; } }
		public bool isStopped { get { Sync(); return !playing && !paused; } }
		public bool isEmitting { get { Sync(); return playing && !paused && t < EmitEnd; } }
		public int particleCount { get { Sync(); return Alive(t); } }

		float EmitEnd => Math.Min(loopValue ? float.PositiveInfinity : durationValue, stopAt);

		/// <summary>Particles born in [t - lifetime, t], within the emission window and after the last Clear.</summary>
		int Alive(float at)
		{
			if (!emissionOn) return 0;
			float from = Math.Max(Math.Max(0f, at - lifetime), clearedAt), to = Math.Min(at, EmitEnd);
			return to <= from ? 0 : Math.Min(maxParticlesValue, (int)Math.Floor(rate * (to - from)));
		}

		void Sync()
		{
			float now = Time.time;
			if (playing && !paused)
			{
				t += (now - lastSync) * simSpeed;
				if (t >= EmitEnd && Alive(t) == 0) playing = false;
			}
			lastSync = now;
		}

		IEnumerable<ParticleSystem> Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };

		public void Play(bool withChildren = true)
		{
			foreach (ParticleSystem ps in Systems(withChildren))
			{
				ps.Sync();
				if ((!ps.playing && !ps.paused) || ps.stopAt < float.PositiveInfinity) { ps.t = 0f; ps.stopAt = float.PositiveInfinity; ps.clearedAt = float.NegativeInfinity; }
				ps.playing = true; ps.paused = false;
			}
		}
		public void Pause(bool withChildren = true)
		{
			foreach (ParticleSystem ps in Systems(withChildren)) { ps.Sync(); if (ps.playing) { ps.playing = false; ps.paused = true; } }
		}
		public void Stop(bool withChildren = true, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting)
		{
			foreach (ParticleSystem ps in Systems(withChildren))
			{
				ps.Sync();
				ps.stopAt = Math.Min(ps.stopAt, ps.t);
				if (stopBehavior == ParticleSystemStopBehavior.StopEmittingAndClear || ps.paused) { ps.playing = ps.paused = false; ps.t = 0f; ps.clearedAt = float.PositiveInfinity; }
				ps.Sync();
			}
		}
		public void Clear(bool withChildren = true)
		{
			foreach (ParticleSystem ps in Systems(withChildren)) { ps.Sync(); ps.clearedAt = ps.t; }
		}
		/// <summary>Fast-forwards by t seconds (from the start when restart) and leaves the system paused there.</summary>
		public void Simulate(float t, bool withChildren = true, bool restart = true, bool fixedTimeStep = true)
		{
			foreach (ParticleSystem ps in Systems(withChildren))
			{
				ps.Sync();
				if (restart) { ps.t = 0f; ps.stopAt = float.PositiveInfinity; ps.clearedAt = float.NegativeInfinity; }
				// fixedTimeStep is ignored: the whole span is added in one step, where Unity
				// advances by the fixed delta time when it is true.
				ps.t += Math.Max(0f, t) * ps.simSpeed;
				ps.playing = false; ps.paused = true;
			}
		}
		public bool IsAlive(bool withChildren = true)
		{
			foreach (ParticleSystem ps in Systems(withChildren)) if (ps.isPlaying || ps.particleCount > 0) return true;
			return false;
		}

		internal override void ResetRuntimeState()
		{
			base.ResetRuntimeState();
			playing = paused = false; t = 0f; stopAt = float.PositiveInfinity; clearedAt = float.NegativeInfinity;
		}
		internal override void OnObjectActivated()
		{
			base.OnObjectActivated();
			if (playOnAwakeValue) Play(false);
		}
		internal override void OnObjectDeactivated() { base.OnObjectDeactivated(); Stop(false, ParticleSystemStopBehavior.StopEmittingAndClear); }
	}

	public partial class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public float widthMultiplier { get; set; } = 1f;
		public bool emitting { get; set; } = true;
		/// <summary>
		/// Always 0 in this stub, unlike Unity, where it counts the points the trail currently
		/// holds.
		/// </summary>
		public int positionCount => 0;
		/// <summary>Drops the trail's points.</summary>
		public void Clear() { }
	}
}
