using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// An event on a track from frame Start to frame End. The sequence triggers it when its time
	/// reaches StartTime, updates it every frame until End, then finishes it; a jump back stops
	/// it and restores the state it saved before its first trigger. Subclasses fill the hooks.
	/// </summary>
	public class FEvent : FObject, IEvent, IStoryPropertyChanged
	{
		[SerializeField]
		private FrameRange _frameRange;
		[SerializeField]
		private bool _triggerOnSkip;

		private FTrack _track;
		private bool _hasTriggered;
		private bool _hasFinished;
		private bool _hasSavedInitState;

		protected List<int> cachedSnapPoints = new List<int>();

		public event EventHandler<FPropertyChangedEventArgs> PropertyChanged;

		#region Properties

		public FTrack Track { get { return _track; } }

		public override FSequence Sequence { get { return _track != null ? _track.Sequence : null; } }

		public MUStory OwnerStory { get { return Sequence != null ? Sequence.OwnerStory : null; } }

		public FrameRange FrameRange
		{
			get { return _frameRange; }
			set
			{
				if (_frameRange == value)
				{
					return;
				}
				FrameRange oldFrameRange = _frameRange;
				_frameRange = value;
				OnFrameRangeChanged(oldFrameRange);
				RaisePropertyChanged("FrameRange");
			}
		}

		public int Start
		{
			get { return _frameRange.Start; }
			set { FrameRange = new FrameRange(value, _frameRange.End); }
		}

		public int End
		{
			get { return _frameRange.End; }
			set { FrameRange = new FrameRange(_frameRange.Start, value); }
		}

		public float StartTime { get { return _frameRange.Start / (float)Sequence.FrameRate; } }

		public float LengthTime { get { return _frameRange.Length / (float)Sequence.FrameRate; } }

		/// <summary>
		/// Whether a jump over the event (a skip) still triggers and finishes it, so its final
		/// state is applied.
		/// </summary>
		public bool TriggerOnSkip
		{
			get { return _triggerOnSkip; }
			set { _triggerOnSkip = value; }
		}

		public bool HasTriggered { get { return _hasTriggered; } }

		internal bool HasFinished { get { return _hasFinished; } }

		/// <summary>
		/// Lower values update first within a frame.
		/// </summary>
		public virtual int UpdatePriority { get { return FEventUpdateOrder.Default; } }

		/// <summary>
		/// The label shown on the event in the editor.
		/// </summary>
		public virtual string Text { get { return string.Empty; } }

		#endregion

		#region Playback (called by the sequence)

		internal void SetTrack(FTrack track)
		{
			_track = track;
		}

		internal void Trigger(float timeSinceTrigger)
		{
			if (!_hasSavedInitState)
			{
				OnSaveInitState();
				_hasSavedInitState = true;
			}
			_hasTriggered = true;
			_hasFinished = false;
			OnTrigger(timeSinceTrigger);
		}

		internal void UpdateEvent(float timeSinceTrigger)
		{
			OnUpdateEvent(timeSinceTrigger);
		}

		internal void Finish()
		{
			_hasFinished = true;
			OnFinish();
		}

		internal void Pause()
		{
			OnPause();
		}

		internal void Resume()
		{
			OnResume();
		}

		/// <summary>
		/// Undoes a trigger: OnStop, then the state saved before the first trigger comes back.
		/// </summary>
		internal void Stop()
		{
			if (!_hasTriggered)
			{
				return;
			}
			_hasTriggered = false;
			_hasFinished = false;
			OnStop();
			if (_hasSavedInitState)
			{
				_hasSavedInitState = false;
				OnRestoreInitState();
			}
		}

		/// <summary>
		/// Marks an event that a jump passed over without triggering it as done.
		/// </summary>
		internal void Skip()
		{
			_hasFinished = true;
		}

		/// <summary>
		/// Lets the event trigger again without stopping it (a loop jumping back over it, or a
		/// jump back before an event that was skipped).
		/// </summary>
		internal void ResetPlayState()
		{
			_hasTriggered = false;
			_hasFinished = false;
		}

		#endregion

		#region Hooks

		protected virtual void SetDefaultValues() { }

		protected virtual void OnSaveInitState() { }

		protected virtual void OnRestoreInitState() { }

		protected virtual void OnTrigger(float timeSinceTrigger) { }

		protected virtual void OnUpdateEvent(float timeSinceTrigger) { }

		protected virtual void OnFinish() { }

		protected virtual void OnStop() { }

		protected virtual void OnPause() { }

		protected virtual void OnResume() { }

		protected virtual void OnPropertyChanged(string propertyName) { }

		protected virtual void OnFrameRangeChanged(FrameRange oldFrameRange)
		{
			cachedSnapPoints.Clear();
		}

		protected virtual void OnRescale(FrameRange newFrameRange) { }

		/// <summary>
		/// Frames the editor snaps to: the start and the end.
		/// </summary>
		public virtual List<int> GetSnapPoints()
		{
			if (cachedSnapPoints.Count == 0)
			{
				cachedSnapPoints.Add(Start);
				cachedSnapPoints.Add(End);
			}
			return cachedSnapPoints;
		}

		public virtual void Rebuild() { }

		public void RaisePropertyChanged(string propertyName)
		{
			OnPropertyChanged(propertyName);
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new FPropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region Json

		protected virtual Type OnGetJsonEventType()
		{
			return typeof(JsonEvent);
		}

		protected virtual void OnSetValueToJsonEvnet(JsonEvent target)
		{
			target.Start = Start;
			target.End = End;
			target.TriggerOnSkip = TriggerOnSkip;
		}

		protected virtual void OnGetValueFromJsonEvent(JsonEvent source)
		{
			FrameRange = new FrameRange(source.Start, source.End);
			TriggerOnSkip = source.TriggerOnSkip;
		}

		public JsonEvent ToJsonObject()
		{
			JsonEvent jEvent = Activator.CreateInstance(OnGetJsonEventType()) as JsonEvent;
			OnSetValueToJsonEvnet(jEvent);
			return jEvent;
		}

		/// <summary>
		/// Builds the event of jEvent on the track: it is attached first, so its data may reach
		/// the track, timeline owner and story; then the defaults are set and the data is read.
		/// </summary>
		public static FEvent FromJsonObject(JsonEvent jEvent, FTrack track)
		{
			FEvent evt = jEvent.ToGameObject();
			track.Add(evt);
			evt.SetDefaultValues();
			evt.OnGetValueFromJsonEvent(jEvent);
			track.SortEvents();
			return evt;
		}

		#endregion
	}
}
