// Unity stand-in: AudioSource, AudioClip, AudioListener and Microphone; playback is timed by the clock, no sound is made.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class AudioClip : Object
	{
		public delegate void PCMReaderCallback(float[] data);
		public delegate void PCMSetPositionCallback(int position);

		float[] data = new float[0];
		public int samples { get; private set; }
		public int channels { get; private set; } = 1;
		public int frequency { get; private set; } = 44100;
		public float length => frequency > 0 ? (float)samples / frequency : 0f;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
			=> Create(name, lengthSamples, channels, frequency, stream, null, null);
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
			=> Create(name, lengthSamples, channels, frequency, stream);
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream, PCMReaderCallback pcmreadercallback, PCMSetPositionCallback pcmsetpositioncallback = null)
		{
			if (lengthSamples <= 0 || channels <= 0 || frequency <= 0) throw new ArgumentException("Length of created clip must be larger than 0");
			var clip = new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
			// The reader is called only once, at creation, and fills the whole buffer. For a clip
			// with stream set, Unity instead keeps calling it during playback, and this stub never
			// does.
			if (pcmreadercallback != null) { pcmsetpositioncallback?.Invoke(0); pcmreadercallback(clip.data); }
			return clip;
		}

		/// <summary>Copies samples out from offsetSamples, wrapping round the end of the clip.</summary>
		public bool GetData(float[] data, int offsetSamples)
		{
			if (this.data.Length == 0) return false;
			int start = offsetSamples * channels;
			for (int i = 0; i < data.Length; i++) data[i] = this.data[((start + i) % this.data.Length + this.data.Length) % this.data.Length];
			return true;
		}
		public bool SetData(float[] data, int offsetSamples)
		{
			if (this.data.Length == 0) return false;
			int start = offsetSamples * channels;
			for (int i = 0; i < data.Length; i++) this.data[((start + i) % this.data.Length + this.data.Length) % this.data.Length] = data[i];
			return true;
		}
	}

	public partial class AudioListener : Behaviour
	{
		static bool paused;
		static float pausedAt, pausedTotal;
		public static float volume { get; set; } = 1f;
		/// <summary>Pauses every source that does not ignore it (their clock stops).</summary>
		public static bool pause
		{
			get => paused;
			set
			{
				if (paused == value) return;
				if (value) pausedAt = Time.unscaledTime; else pausedTotal += Time.unscaledTime - pausedAt;
				paused = value;
			}
		}
		internal static float Clock(bool ignorePause) => ignorePause ? Time.unscaledTime : (paused ? pausedAt : Time.unscaledTime) - pausedTotal;
	}

	public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

	/// <summary>A source plays its clip in real (unscaled) time, at its pitch; a clip that does not loop stops at its end.</summary>
	public partial class AudioSource : Behaviour
	{
		bool playing, paused;
		float position, lastSync;
		AudioClip clipValue;

		public AudioClip clip { get => clipValue; set { Stop(); clipValue = value; } }
		public float volume { get => vol; set => vol = Mathf.Clamp01(value); }
		float vol = 1f;
		public float pitch { get => pitchValue; set { Sync(); pitchValue = value; } }
		float pitchValue = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool ignoreListenerPause { get; set; }
		public float spatialBlend { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public AudioRolloffMode rolloffMode { get; set; }

		public bool isPlaying { get { Sync(); return playing && !paused; } }
		public float time
		{
			get { Sync(); return position; }
			set { Sync(); position = clipValue == null ? 0f : Mathf.Clamp(value, 0f, clipValue.length); }
		}

		void Sync()
		{
			float now = AudioListener.Clock(ignoreListenerPause);
			if (playing && !paused && clipValue != null)
			{
				position += (now - lastSync) * pitchValue;
				float len = clipValue.length;
				if (position >= len)
				{
					if (loop && len > 0f) position %= len;
					else { playing = false; position = 0f; }
				}
			}
			lastSync = now;
		}

		public void Play()
		{
			Sync();
			if (clipValue == null) return;
			playing = true; paused = false; position = 0f;
		}
		public void Stop() { Sync(); playing = false; paused = false; position = 0f; }
		public void Pause() { Sync(); if (playing) paused = true; }
		public void UnPause() { Sync(); paused = false; }

		internal override void OnObjectActivated()
		{
			base.OnObjectActivated();
			if (playOnAwake && clipValue != null && isActiveAndEnabled && !playing) Play();
		}
		internal override void SendDisable() { base.SendDisable(); Stop(); }
		internal override void ResetRuntimeState() { base.ResetRuntimeState(); playing = paused = false; position = 0f; }
	}

	/// <summary>No audio device: a recording is a silent looping clip whose write head moves with the clock.</summary>
	public static partial class Microphone
	{
		class Recording { public AudioClip clip; public bool loop; public float start; }
		static readonly Dictionary<string, Recording> recordings = new Dictionary<string, Recording>();

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			// Any device name, null included, starts a recording here and gets a silent clip.
			// Unity gives no clip when there is no microphone device.
			var r = new Recording { clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false), loop = loop, start = Time.unscaledTime };
			recordings[deviceName ?? ""] = r;
			return r.clip;
		}
		public static void End(string deviceName) => recordings.Remove(deviceName ?? "");
		public static int GetPosition(string deviceName)
		{
			if (!recordings.TryGetValue(deviceName ?? "", out Recording r)) return 0;
			long pos = (long)((Time.unscaledTime - r.start) * r.clip.frequency);
			if (pos < r.clip.samples) return (int)pos;
			if (r.loop) return (int)(pos % r.clip.samples);
			recordings.Remove(deviceName ?? "");
			return 0;
		}
	}
}
