// Unity stand-in: Animator (parameters, states timed by the clock) and the legacy Animation; clips carry a name and a length, no curves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public partial class AnimationClip : Object
	{
		public AnimationClip() { }
		/// <summary>Seconds; set by whoever builds the clip (the stand-in has no curves).</summary>
		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
		public bool isLooping => wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong;
	}

	/// <summary>A controller: its clips, each the motion of the state of the same name; the first is the default state.</summary>
	public partial class RuntimeAnimatorController : Object
	{
		public RuntimeAnimatorController() { }
		public RuntimeAnimatorController(params AnimationClip[] clips) { animationClips = clips; }
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
		/// <summary>Layers of the controller (stand-in setting).</summary>
		public int layerCount { get; set; } = 1;
	}

	public partial struct AnimatorClipInfo
	{
		internal AnimationClip m_Clip; internal float m_Weight;
		public AnimationClip clip => m_Clip;
		public float weight => m_Weight;
	}

	public partial struct AnimatorStateInfo
	{
		internal int m_FullPath, m_Name; internal float m_Time, m_Length, m_Speed; internal bool m_Loop;
		public int fullPathHash => m_FullPath;
		public int shortNameHash => m_Name;
		public float normalizedTime => m_Time;
		public float length => m_Length;
		public float speed => m_Speed;
		public bool loop => m_Loop;
		public bool IsName(string name) { int h = Animator.StringToHash(name); return h == m_FullPath || h == m_Name; }
	}

	public partial class Animator : Behaviour
	{
		static readonly Dictionary<int, string> names = new Dictionary<int, string>();
		static readonly uint[] crcTable = Enumerable.Range(0, 256).Select(n =>
		{
			uint c = (uint)n;
			for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
			return c;
		}).ToArray();

		/// <summary>Unity's hash of a state or parameter name: CRC-32 of its UTF-8 bytes.</summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in Encoding.UTF8.GetBytes(name ?? "")) crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
			int h = (int)~crc;
			lock (names) names[h] = name;
			return h;
		}
		static string NameOf(int hash) { lock (names) return names.TryGetValue(hash, out var n) ? n : null; }

		class State
		{
			public int hash; public string name; public AnimationClip clip;
			public float time; // seconds into the state, speed applied
			public float fadeEnd;
		}

		RuntimeAnimatorController controller;
		Dictionary<int, object> parameters = new Dictionary<int, object>();
		State[] layers;
		float lastSync = float.NaN;

		public RuntimeAnimatorController runtimeAnimatorController { get => controller; set { controller = value; ResetState(); } }
		public float speed { get => speedValue; set { Sync(); speedValue = value; } }
		float speedValue = 1f;
		public AnimatorCullingMode cullingMode { get; set; }
		public bool keepAnimatorControllerStateOnDisable { get; set; }
		public int layerCount => controller == null ? 0 : Math.Max(1, controller.layerCount);

		internal override void ResetRuntimeState() { base.ResetRuntimeState(); parameters = new Dictionary<int, object>(); layers = null; lastSync = float.NaN; }

		/// <summary>Disabling (or deactivating the object) resets parameters and states, as Unity does.</summary>
		internal override void SendDisable()
		{
			base.SendDisable();
			if (!keepAnimatorControllerStateOnDisable) ResetState();
		}
		void ResetState() { parameters.Clear(); layers = null; lastSync = float.NaN; }

		static float Now => Time.time;

		/// <summary>Brings the states up to the clock: time passes while the animator is active.</summary>
		void Sync()
		{
			float now = Now;
			if (layers != null && !float.IsNaN(lastSync) && isActiveAndEnabled)
				foreach (State s in layers) if (s != null) s.time += (now - lastSync) * speedValue;
			lastSync = now;
		}

		State[] Layers()
		{
			if (layers == null && controller != null)
			{
				layers = new State[layerCount];
				AnimationClip first = controller.animationClips.FirstOrDefault(c => c != null);
				if (first != null) layers[0] = NewState(StringToHash(first.name));
				lastSync = Now;
			}
			Sync();
			return layers ?? new State[0];
		}

		State NewState(int hash)
		{
			string n = NameOf(hash);
			AnimationClip clip = controller?.animationClips.FirstOrDefault(c => c != null && c.name == n);
			return new State { hash = hash, name = n, clip = clip };
		}

		static float Length(State s) => s.clip != null && s.clip.length > 0f ? s.clip.length : 1f;

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => Play(StringToHash(stateName), layer, normalizedTime);
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			State s = Enter(stateNameHash, layer, 0f);
			if (s != null && !float.IsNegativeInfinity(normalizedTime)) s.time = normalizedTime * Length(s);
		}
		public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = float.NegativeInfinity) => PlayInFixedTime(StringToHash(stateName), layer, fixedTime);
		public void PlayInFixedTime(int stateNameHash, int layer = -1, float fixedTime = float.NegativeInfinity)
		{
			State s = Enter(stateNameHash, layer, 0f);
			if (s != null && !float.IsNegativeInfinity(fixedTime)) s.time = fixedTime;
		}
		public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
			=> CrossFade(StringToHash(stateName), normalizedTransitionDuration, layer, normalizedTimeOffset);
		public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
		{
			// The new state replaces the old one at once, with no blend, and fadeEnd only sets the
			// span that IsInTransition reports. So GetCurrentAnimatorStateInfo already gives the
			// new state here, while Unity keeps giving the source state until the transition ends.
			State s = Enter(stateHashName, layer, 0f);
			if (s == null) return;
			s.fadeEnd = normalizedTransitionDuration * Length(s);
			if (!float.IsNegativeInfinity(normalizedTimeOffset)) s.time = normalizedTimeOffset * Length(s);
		}
		public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f)
			=> CrossFadeInFixedTime(StringToHash(stateName), fixedTransitionDuration, layer, fixedTimeOffset);
		public void CrossFadeInFixedTime(int stateHashName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f)
		{
			State s = Enter(stateHashName, layer, 0f);
			if (s == null) return;
			s.time = fixedTimeOffset;
			s.fadeEnd = fixedTimeOffset + fixedTransitionDuration;
		}

		State Enter(int hash, int layer, float time)
		{
			State[] ls = Layers();
			if (ls.Length == 0) { Debug.LogWarning("Animator is not playing an AnimatorController"); return null; }
			int l = layer < 0 ? 0 : layer;
			if (l >= ls.Length) { Debug.LogWarning("Invalid Layer Index '" + layer + "'"); return null; }
			// A hash that names no clip still becomes the layer's state here, with no clip and a
			// length of 1 second. Unity instead warns that the state could not be found and leaves
			// the layer as it was.
			return ls[l] = NewState(hash);
		}

		/// <summary>Advances the states by deltaTime (scaled by speed) at once.</summary>
		public void Update(float deltaTime) { foreach (State s in Layers()) if (s != null) s.time += deltaTime * speedValue; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			State[] ls = Layers();
			State s = layerIndex >= 0 && layerIndex < ls.Length ? ls[layerIndex] : null;
			if (s == null) return default;
			float len = Length(s);
			return new AnimatorStateInfo
			{
				m_Name = s.hash, m_FullPath = StringToHash((layerIndex == 0 ? "Base Layer" : "Layer" + layerIndex) + "." + s.name),
				m_Length = len, m_Speed = speedValue, m_Loop = s.clip != null && s.clip.isLooping,
				m_Time = s.time / len
			};
		}
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
		{
			State[] ls = Layers();
			State s = layerIndex >= 0 && layerIndex < ls.Length ? ls[layerIndex] : null;
			return s?.clip == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { m_Clip = s.clip, m_Weight = 1f } };
		}
		public bool IsInTransition(int layerIndex)
		{
			State[] ls = Layers();
			return layerIndex >= 0 && layerIndex < ls.Length && ls[layerIndex] != null && ls[layerIndex].time < ls[layerIndex].fadeEnd;
		}

		T Get<T>(int id) => parameters.TryGetValue(id, out object v) && v is T t ? t : default;
		/// <summary>
		/// Any name or id is stored here, even one the controller does not define, and a Get of a
		/// different type gives the default. Unity warns that such a parameter does not exist and
		/// ignores the call.
		/// </summary>
		public void SetFloat(string name, float value) => parameters[StringToHash(name)] = value;
		public void SetFloat(int id, float value) => parameters[id] = value;
		public float GetFloat(string name) => Get<float>(StringToHash(name));
		public float GetFloat(int id) => Get<float>(id);
		public void SetBool(string name, bool value) => parameters[StringToHash(name)] = value;
		public void SetBool(int id, bool value) => parameters[id] = value;
		public bool GetBool(string name) => Get<bool>(StringToHash(name));
		public bool GetBool(int id) => Get<bool>(id);
		public void SetInteger(string name, int value) => parameters[StringToHash(name)] = value;
		public void SetInteger(int id, int value) => parameters[id] = value;
		public int GetInteger(string name) => Get<int>(StringToHash(name));
		public int GetInteger(int id) => Get<int>(id);
		/// <summary>A trigger stays set until reset (the stand-in has no transitions to consume it).</summary>
		public void SetTrigger(string name) => parameters[StringToHash(name)] = true;
		public void SetTrigger(int id) => parameters[id] = true;
		public void ResetTrigger(string name) => parameters[StringToHash(name)] = false;
		public void ResetTrigger(int id) => parameters[id] = false;
	}

	public partial class AnimationState
	{
		internal Animation owner;
		internal bool playing;
		internal float timeValue, lastSync;
		public string name { get; set; }
		public AnimationClip clip { get; internal set; }
		public float length => clip != null ? clip.length : 0f;
		public float speed { get => speedValue; set { Sync(); speedValue = value; } }
		float speedValue = 1f;
		public float weight { get; set; } = 1f;
		public bool enabled { get => playing; set { Sync(); playing = value; } }
		public WrapMode wrapMode { get; set; }
		public int layer { get; set; }
		public float time { get { Sync(); return timeValue; } set { Sync(); timeValue = value; } }
		public float normalizedTime { get => length > 0f ? time / length : 0f; set => time = value * length; }

		internal WrapMode Mode => wrapMode != WrapMode.Default ? wrapMode : clip != null && clip.wrapMode != WrapMode.Default ? clip.wrapMode : owner.wrapMode;

		/// <summary>Advances by the clock; a Once clip stops and rewinds at its end, ClampForever holds its last frame.</summary>
		internal void Sync()
		{
			float now = Time.time;
			if (playing && owner != null && owner.isActiveAndEnabled)
			{
				timeValue += (now - lastSync) * speedValue;
				WrapMode m = Mode;
				if ((m == WrapMode.Once || m == WrapMode.Default) && length >= 0f && timeValue >= length) { playing = false; timeValue = 0f; }
			}
			lastSync = now;
		}
	}

	public partial class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();
		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		WrapMode mode;
		public WrapMode wrapMode { get => mode; set { mode = value; foreach (AnimationState s in states) { s.Sync(); s.wrapMode = value; } } }

		protected internal override Object CloneForInstantiate()
		{
			var a = (Animation)base.CloneForInstantiate();
			a.states = states.Select(s => new AnimationState { owner = a, name = s.name, clip = s.clip, wrapMode = s.wrapMode, speed = s.speed }).ToList();
			return a;
		}

		internal override void OnObjectActivated()
		{
			bool first = !awoken;
			base.OnObjectActivated();
			if (first && playAutomatically && clip != null && isActiveAndEnabled) Play();
		}

		public AnimationState this[string name] => State(name);
		AnimationState State(string name)
		{
			AnimationState s = states.FirstOrDefault(x => x.name == name);
			if (s == null && clip != null && clip.name == name) AddClip(clip, name);
			return states.FirstOrDefault(x => x.name == name);
		}
		public IEnumerator GetEnumerator() => states.ToArray().GetEnumerator();
		public int GetClipCount() => states.Count;
		public AnimationClip GetClip(string name) => State(name)?.clip;
		public void AddClip(AnimationClip clip, string newName)
		{
			RemoveClip(newName);
			states.Add(new AnimationState { owner = this, name = newName, clip = clip, lastSync = Time.time });
		}
		public void RemoveClip(string clipName) => states.RemoveAll(s => s.name == clipName);
		public void RemoveClip(AnimationClip clip) => states.RemoveAll(s => s.clip == clip);

		public bool isPlaying => states.Any(s => { s.Sync(); return s.playing; });
		public bool IsPlaying(string name) { AnimationState s = State(name); if (s == null) return false; s.Sync(); return s.playing; }

		public bool Play() => clip != null && Play(clip.name);
		/// <summary>
		/// The mode is ignored in this stub, so the clip always plays with StopSameLayer. In Unity,
		/// StopAll also stops the clips on other layers.
		/// </summary>
		public bool Play(PlayMode mode) => Play();
		public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			AnimationState s = State(animation);
			if (s == null) { Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!"); return false; }
			foreach (AnimationState o in states) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.Sync(); o.playing = false; o.timeValue = 0f; }
			s.Sync();
			if (!s.playing) s.timeValue = 0f;
			s.playing = true;
			return true;
		}
		/// <summary>
		/// fadeLength is ignored, so this is a plain Play. Other states on the same layer (or all
		/// of them with StopAll) stop at once, where Unity fades them out over fadeLength seconds.
		/// </summary>
		public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer) => Play(animation, mode);
		public void Stop() { foreach (AnimationState s in states) { s.playing = false; s.timeValue = 0f; } }
		public void Stop(string name) { AnimationState s = State(name); if (s != null) { s.playing = false; s.timeValue = 0f; } }
		public void Rewind() { foreach (AnimationState s in states) s.time = 0f; }
	}
}
