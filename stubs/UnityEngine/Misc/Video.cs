// Unity stand-in: UnityEngine.Video (VideoPlayer timed by the clock, no frames decoded) and Handheld's full-screen movie.
using System;

namespace UnityEngine.Video
{
	public enum VideoSource { VideoClip = 0, Url = 1 }
	public enum VideoAudioOutputMode { None = 0, AudioSource = 1, Direct = 2, APIOnly = 3 }

	public sealed partial class VideoClip : Object
	{
		/// <summary>Seconds (set by whoever builds the clip).</summary>
		public double length { get; set; } = 1.0;
	}

	/// <summary>Plays in real (unscaled) time; loopPointReached fires each time the end of the clip is passed.</summary>
	public sealed partial class VideoPlayer : Behaviour
	{
		public delegate void EventHandler(VideoPlayer source);

		bool prepared, playing, paused;
		double position;
		float lastSync;
		int generation, endsPassed;
		AudioSource[] targets = new AudioSource[0];

		public event EventHandler loopPointReached;
		public event EventHandler prepareCompleted;
		public VideoSource source { get; set; }
		public VideoClip clip { get; set; }
		public string url { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool isLooping { get; set; }
		public float playbackSpeed { get; set; } = 1f;
		public VideoAudioOutputMode audioOutputMode { get; set; } = VideoAudioOutputMode.AudioSource;
		public bool isPrepared => prepared;
		public bool isPlaying { get { Sync(); return playing && !paused; } }
		public bool isPaused => paused;
		public double time { get { Sync(); return position; } set { Sync(); position = value; Arm(); } }
		public double length => source == VideoSource.VideoClip && clip != null ? clip.length : 0.0;

		public void EnableAudioTrack(ushort trackIndex, bool enabled) { }
		public void SetTargetAudioSource(ushort trackIndex, AudioSource source)
		{
			if (trackIndex >= targets.Length) Array.Resize(ref targets, trackIndex + 1);
			targets[trackIndex] = source;
		}
		public AudioSource GetTargetAudioSource(ushort trackIndex) => trackIndex < targets.Length ? targets[trackIndex] : null;

		bool HasSource => source == VideoSource.VideoClip ? clip != null : !string.IsNullOrEmpty(url);

		/// <summary>Prepared at the start of the next frame when there is something to play.</summary>
		public void Prepare()
		{
			if (prepared || !HasSource) return;
			EngineLoop.Post(() =>
			{
				if (this == null || prepared || !HasSource) return;
				prepared = true;
				prepareCompleted?.Invoke(this);
			});
		}

		public void Play()
		{
			if (!HasSource) return;
			Sync();
			prepared = true;
			playing = true; paused = false;
			Arm();
		}
		public void Pause() { Sync(); if (playing) paused = true; generation++; }
		public void Stop() { Sync(); playing = paused = false; position = 0.0; prepared = false; endsPassed = 0; generation++; }

		void Sync()
		{
			float now = Time.unscaledTime;
			if (playing && !paused)
			{
				position += (now - lastSync) * playbackSpeed;
				double len = length;
				if (len > 0 && position >= len)
				{
					endsPassed++;
					if (isLooping) position %= len;
					else { playing = false; position = 0.0; }
				}
			}
			lastSync = now;
		}

		/// <summary>Schedules a look at the play head for when it should reach the end; loopPointReached fires there.</summary>
		void Arm()
		{
			int gen = ++generation;
			if (!playing || paused || length <= 0 || playbackSpeed <= 0f) return;
			EngineLoop.Schedule((float)Math.Max(0.0, (length - position) / playbackSpeed), () =>
			{
				if (gen != generation || this == null) return;
				Sync();
				if (endsPassed > 0) { endsPassed = 0; loopPointReached?.Invoke(this); }
				if (gen == generation) Arm();
			});
		}

		internal override void OnObjectActivated()
		{
			base.OnObjectActivated();
			if (playOnAwake && isActiveAndEnabled && !playing) Play();
		}
		internal override void SendDisable() { base.SendDisable(); Stop(); }
	}
}

namespace UnityEngine
{
	public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }
	public enum FullScreenMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }

	public static partial class Handheld
	{
		/// <summary>No screen to play on: the movie is logged and counts as over at once.</summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode = FullScreenMovieScalingMode.AspectFit)
		{
			Debug.Log("Handheld.PlayFullScreenMovie " + path);
			return true;
		}
	}
}
