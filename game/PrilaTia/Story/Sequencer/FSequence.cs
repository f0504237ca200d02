using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace PrilaTia.Story
{
	/// <summary>
	/// A cutscene sequence: containers of timelines of tracks of events, played over time.
	/// Each frame the time moves on by the frame's delta time times Speed (scaled, unscaled or in
	/// the physics step, by UpdateMode); every event whose range the time reaches is triggered,
	/// updated and, at its end, finished, lowest UpdatePriority first. At the end the sequence
	/// loops or stops and raises OnFinishedCallback.
	/// </summary>
	public class FSequence : MonoBehaviour
	{
		[SerializeField]
		private List<FContainer> _containers = new List<FContainer>();
		[SerializeField]
		private int _frameRate = 30;
		[SerializeField]
		private int _length = 300;
		[SerializeField]
		private bool _loop;
		[SerializeField]
		private float _defaultSpeed = 1f;
		[SerializeField]
		private AnimatorUpdateMode _updateMode = AnimatorUpdateMode.Normal;
		// Kept for saving: the story starts its sequences itself.
		[SerializeField]
		private bool _playOnStart;
		[SerializeField]
		private int _id;
		[SerializeField]
		private int _version;

		private float _currentTime = -1f;
		private bool _isPlaying;
		private bool _isInitialized;
		private List<FEvent> _playEvents;

		public UnityEvent<FSequence> OnFinishedCallback = new UnityEvent<FSequence>();

		#region Properties

		public MUStory OwnerStory { get; private set; }

		public List<FContainer> Containers { get { return _containers; } }

		public int FrameRate { get { return _frameRate; } }

		/// <summary>
		/// Length in frames.
		/// </summary>
		public int Length { get { return _length; } }

		/// <summary>
		/// Length in seconds.
		/// </summary>
		public float LengthTime
		{
			get { return _length / (float)_frameRate; }
			set { _length = Mathf.Max(0, Mathf.RoundToInt(value * _frameRate)); }
		}

		/// <summary>
		/// The current play speed; playing from the start sets it to the default speed.
		/// </summary>
		public float Speed { get; set; }

		public bool IsPlaying { get { return _isPlaying; } }

		/// <summary>
		/// Seconds since the start; -1 before the sequence starts.
		/// </summary>
		public float CurrentTime { get { return _currentTime; } }

		/// <summary>
		/// The frame of CurrentTime; -1 before the sequence starts.
		/// </summary>
		public int CurrentFrame
		{
			get { return _currentTime < 0f ? -1 : Mathf.FloorToInt(_currentTime * _frameRate + 0.001f); }
		}

		#endregion

		#region Building

		public static FSequence CreateSequence(string name)
		{
			FSequence sequence = new GameObject(name).AddComponent<FSequence>();
			sequence.Speed = sequence._defaultSpeed;
			return sequence;
		}

		/// <summary>
		/// Puts the sequence under the story's object (or back at the root for null).
		/// </summary>
		public void SetStory(MUStory story)
		{
			OwnerStory = story;
			transform.SetParent(story != null ? story.transform : null, false);
		}

		public void Add(FContainer container)
		{
			if (_containers.Contains(container))
			{
				return;
			}
			_containers.Add(container);
			container.SetSequence(this);
			container.transform.SetParent(transform, false);
			_isInitialized = false;
		}

		public void Remove(FContainer container)
		{
			if (!_containers.Remove(container))
			{
				return;
			}
			container.SetSequence(null);
			container.transform.SetParent(null, false);
			_isInitialized = false;
		}

		/// <summary>
		/// Builds the sequence of jSequence for the story: the sequence knows its story before its
		/// containers, timelines, tracks and events are made, and each event is on its track
		/// before its data is read.
		/// </summary>
		public static FSequence FromJsonObject(JsonSequence jSequence, MUStory story)
		{
			FSequence sequence = new GameObject(jSequence.Name).AddComponent<FSequence>();
			sequence._id = jSequence.ID;
			sequence._version = jSequence.Version;
			sequence._loop = jSequence.Loop;
			sequence._playOnStart = jSequence.PlayOnStart;
			sequence._defaultSpeed = jSequence.DefaultSpeed;
			sequence._updateMode = jSequence.UpdateMode;
			sequence._frameRate = Mathf.Max(1, jSequence.FrameRate);
			sequence.LengthTime = jSequence.LengthTime;
			sequence.Speed = sequence._defaultSpeed;
			sequence.SetStory(story);
			for (int i = 0; i < jSequence.Containers.Count; i++)
			{
				FContainer.FromJsonObject(jSequence.Containers[i], sequence);
			}
			return sequence;
		}

		public JsonSequence ToJsonObject()
		{
			JsonSequence jSequence = new JsonSequence();
			jSequence.ID = _id;
			jSequence.Name = gameObject.name;
			jSequence.Version = _version;
			jSequence.Loop = _loop;
			jSequence.PlayOnStart = _playOnStart;
			jSequence.DefaultSpeed = _defaultSpeed;
			jSequence.UpdateMode = _updateMode;
			jSequence.FrameRate = _frameRate;
			jSequence.LengthTime = LengthTime;
			for (int i = 0; i < _containers.Count; i++)
			{
				jSequence.Containers.Add(_containers[i].ToJsonObject());
			}
			return jSequence;
		}

		#endregion

		#region Playback

		/// <summary>
		/// Starts (from frame 0) or continues playing; events on frame 0 trigger at once.
		/// </summary>
		public void Play()
		{
			if (!_isInitialized)
			{
				Init();
			}
			if (_isPlaying)
			{
				return;
			}
			_isPlaying = true;
			if (_currentTime < 0f)
			{
				Speed = _defaultSpeed;
				_currentTime = 0f;
				UpdateEvents();
			}
			else
			{
				ResumeEvents();
			}
		}

		public void Pause()
		{
			if (!_isPlaying)
			{
				return;
			}
			_isPlaying = false;
			foreach (FEvent evt in RunningEvents())
			{
				evt.Pause();
			}
		}

		public void Resume()
		{
			if (_isPlaying || _currentTime < 0f)
			{
				return;
			}
			_isPlaying = true;
			ResumeEvents();
		}

		/// <summary>
		/// Jumps to time. Forward, the events passed over are finished: those already running
		/// always, the others only when TriggerOnSkip (then they are triggered and updated at
		/// their end first, which applies their final state); events at the new time start as
		/// usual. Back, the events after the new time are stopped and restored.
		/// </summary>
		public void SetCurrentTime(float time)
		{
			if (!_isInitialized)
			{
				Init();
			}
			time = Mathf.Clamp(time, 0f, LengthTime);
			if (_currentTime >= 0f && time < _currentTime)
			{
				_currentTime = time;
				StopEventsAfter(CurrentFrame);
				UpdateEvents();
				return;
			}
			_currentTime = time;
			int frame = CurrentFrame;
			for (int i = 0; i < _playEvents.Count; i++)
			{
				FEvent evt = _playEvents[i];
				if (evt.HasFinished || evt.End > frame)
				{
					continue;
				}
				if (!evt.HasTriggered)
				{
					if (!evt.TriggerOnSkip)
					{
						evt.Skip();
						continue;
					}
					evt.Trigger(evt.LengthTime);
					evt.UpdateEvent(evt.LengthTime);
				}
				else if (evt.TriggerOnSkip)
				{
					evt.UpdateEvent(evt.LengthTime);
				}
				evt.Finish();
			}
			UpdateEvents();
		}

		public void SetCurrentFrame(int frame)
		{
			SetCurrentTime(frame / (float)_frameRate);
		}

		/// <summary>
		/// Moves the time to frame and leaves every event as it is (a loop's jump back resets the
		/// tracks itself).
		/// </summary>
		public void SetCurrentFrameWithoutStop(int frame)
		{
			_currentTime = Mathf.Clamp(frame / (float)_frameRate, 0f, LengthTime);
		}

		#endregion

		#region Unity Methods

		void Update()
		{
			if (_updateMode == AnimatorUpdateMode.AnimatePhysics)
			{
				return;
			}
			Step(_updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
		}

		void FixedUpdate()
		{
			// In the physics step Time.deltaTime is the fixed step.
			if (_updateMode == AnimatorUpdateMode.AnimatePhysics)
			{
				Step(Time.deltaTime);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Lists the events that play, in update order: by UpdatePriority, then container,
		/// timeline, track and start. Events of disabled tracks or of disabled owners (such as an
		/// actor used only in high quality) do not play, nor IHighQualityOnlyEvent events at lower
		/// quality unless ForceEnable.
		/// </summary>
		private void Init()
		{
			bool isHighQuality = StoryModule.ClientProxy == null || StoryModule.ClientProxy.IsHighQuality;
			List<FEvent> events = new List<FEvent>();
			List<FTrack> tracks = StoryUtility.GetAllTracks(this);
			for (int i = 0; i < tracks.Count; i++)
			{
				FTrack track = tracks[i];
				StoryComponent owner = track.Timeline.StoryOwner;
				if (!track.enabled || (owner != null && !owner.IsEnable))
				{
					continue;
				}
				for (int j = 0; j < track.Events.Count; j++)
				{
					FEvent evt = track.Events[j];
					IHighQualityOnlyEvent hqEvent = evt as IHighQualityOnlyEvent;
					if (hqEvent != null && !isHighQuality && !hqEvent.ForceEnable)
					{
						continue;
					}
					events.Add(evt);
				}
			}
			_playEvents = new List<FEvent>(events.Count);
			foreach (FEvent evt in events)
			{
				// Stable insertion keeps the list order among equal priorities.
				int index = _playEvents.FindLastIndex(e => e.UpdatePriority <= evt.UpdatePriority);
				_playEvents.Insert(index + 1, evt);
			}
			_isInitialized = true;
		}

		private void Step(float deltaTime)
		{
			if (!_isPlaying)
			{
				return;
			}
			_currentTime = Mathf.Min(_currentTime + deltaTime * Speed, LengthTime);
			UpdateEvents();
			if (!_isPlaying || _currentTime < LengthTime)
			{
				return;
			}
			if (_loop)
			{
				StopEventsAfter(-1);
				_currentTime = 0f;
				UpdateEvents();
				return;
			}
			_isPlaying = false;
			OnFinishedCallback.Invoke(this);
		}

		/// <summary>
		/// Brings every event to the current time, and starts the preload of those about to start.
		/// The time is read for each event, since an event (a loop) may move it.
		/// </summary>
		private void UpdateEvents()
		{
			for (int i = 0; i < _playEvents.Count; i++)
			{
				FEvent evt = _playEvents[i];
				if (evt.HasFinished)
				{
					continue;
				}
				float timeSinceTrigger = _currentTime - evt.StartTime;
				if (timeSinceTrigger < 0f)
				{
					IPreloadEvent preloadEvent = evt as IPreloadEvent;
					if (preloadEvent != null && !preloadEvent.HasPreloadTriggered && -timeSinceTrigger <= preloadEvent.PreloadTimespan)
					{
						preloadEvent.StartPreload(null);
					}
					continue;
				}
				bool isEnd = CurrentFrame >= evt.End;
				if (isEnd)
				{
					timeSinceTrigger = evt.LengthTime;
				}
				if (!evt.HasTriggered)
				{
					evt.Trigger(timeSinceTrigger);
				}
				evt.UpdateEvent(timeSinceTrigger);
				if (isEnd)
				{
					evt.Finish();
				}
			}
		}

		/// <summary>
		/// Stops the triggered events that end after frame, in reverse update order, and lets
		/// the skipped ones there play again.
		/// </summary>
		private void StopEventsAfter(int frame)
		{
			if (_playEvents == null)
			{
				return;
			}
			for (int i = _playEvents.Count - 1; i >= 0; i--)
			{
				FEvent evt = _playEvents[i];
				if (evt.End <= frame)
				{
					continue;
				}
				if (evt.HasTriggered)
				{
					evt.Stop();
				}
				else
				{
					evt.ResetPlayState();
				}
			}
		}

		private void ResumeEvents()
		{
			foreach (FEvent evt in RunningEvents())
			{
				evt.Resume();
			}
		}

		private List<FEvent> RunningEvents()
		{
			List<FEvent> running = new List<FEvent>();
			if (_playEvents != null)
			{
				foreach (FEvent evt in _playEvents)
				{
					if (evt.HasTriggered && !evt.HasFinished)
					{
						running.Add(evt);
					}
				}
			}
			return running;
		}

		#endregion
	}
}
