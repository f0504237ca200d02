/*
 * Drives a timeline event from a list of key frame components. FKeyFrameEventBase exposes the key
 * operations without type parameters, for callers that only hold the base type. FKeyFrameEvent
 * keeps the serialized keys sorted by frame; it records, removes and merges keys and moves or
 * rescales them along with the event's frame range. On each update it finds the keys around the
 * current frame and hands them to OnUpdateKeyFrame or OnUpdateKeyFrameTween. Keys added through
 * OnAddKeyFrameAt subscribe KeyFrameChangedHandler, which marks the event dirty and raises a
 * KeyFrames change. FSimpleKeyFrameEvent turns the two hooks into "compute a value, then apply it"
 * through OnGetValueAt and OnUpdateUsingValue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    public abstract class FKeyFrameEventBase : FEvent
    {
        /// <summary>
        /// Property name that OnPropertyChanged matches to react to changes in the key list.
        /// </summary>
        public const string KeyFramesPropName = "KeyFrames";

        public abstract int KeyFrameCount { get; }

        public abstract FEasingType EasyingType { get; set; }

        public abstract List<FKeyFrameBase> GetKeyFrames();

        public abstract void RecordKeyFrame();

        public abstract void RemoveKeyFrame(FKeyFrameBase keyFrame);

        public abstract void Merge_EditorOnly(FKeyFrameEventBase otherEvent);

        public abstract Type GetKeyFrameType_EditorOnly();

        public abstract void RecordKeyFrame_EditorOnly(int frame, object value);
    }

    public abstract class FKeyFrameEvent<KEYFRAME, VALUE> : FKeyFrameEventBase where KEYFRAME : FKeyFrame<VALUE>, new()
    {
        [SerializeField]
        private FEasingType _easyingType;

        [SerializeField]
        private List<KEYFRAME> _keyFrames = new List<KEYFRAME>();

        /// <summary>
        /// The last frame range seen by OnFrameRangeChanged. OnPropertyChanged compares against it
        /// and passes it on as the previous range. It holds its default value until the first range
        /// change.
        /// </summary>
        private FrameRange cachedFrameRange;

        /// <summary>
        /// Starts true and is set again on every key or key-list change seen here.
        /// </summary>
        private bool _isDirty = true;

        public abstract VALUE GetValueAt(float frame);

        protected abstract void OnUpdateKeyFrame(KEYFRAME keyFrame);

        protected abstract void OnUpdateKeyFrameTween(float frame, KEYFRAME leftKeyFrame, KEYFRAME rightKeyFrame);
        
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }

        public override int KeyFrameCount
        {
            get
            {
                return KeyFrames.Count;
            }
        }

        [NotifyChangeAttribute]
        public List<KEYFRAME> KeyFrames
        {
            get
            {
                return _keyFrames;
            }
        }

        [NotifyChangeAttribute]
        public override FEasingType EasyingType
        {
            get
            {
                return _easyingType;
            }
            set
            {
                _easyingType = value;
            }
        }

        public KEYFRAME FirstKeyFrame
        {
            get
            {
                if (KeyFrames.Count == 0)
                {
                    return null;
                }
                return KeyFrames[0];
            }
        }

        public KEYFRAME LastKeyFrame
        {
            get
            {
                if (KeyFrames.Count == 0)
                {
                    return null;
                }
                return KeyFrames[KeyFrames.Count - 1];
            }
        }

        public override List<FKeyFrameBase> GetKeyFrames()
        {
            List<FKeyFrameBase> keyFrames = new List<FKeyFrameBase>();

            for(int i=0; i<KeyFrames.Count; ++i)
            {
                keyFrames.Add(KeyFrames[i]);
            }

            return keyFrames;
        }

        protected void RecordKeyFrame(VALUE value)
        {
            // Records at the sequence's current frame.
            int frame = Sequence.CurrentFrame;
            RecordKeyFrame(frame, value);
        }

        protected void RecordKeyFrame(int frame, VALUE value)
        {
            // A frame outside the event's range is ignored. If a key already sits on that frame,
            // it just takes the new value, so the order stays valid without a re-sort. Otherwise a
            // new key is appended, and RefreshKeyFrameList re-sorts the list and re-applies the
            // current frame.
            if (!this.FrameRange.Contains(frame))
            {
                return;
            }

            for(int i=0; i<KeyFrames.Count; ++i)
            {
                if (KeyFrames[i].Frame == frame)
                {
                    this.OnUpdateKeyFrameValue(KeyFrames[i], value);
                    return;
                }
            }

            this.OnAddKeyFrameAt(frame, value);
            RefreshKeyFrameList();
        }

        protected virtual void OnUpdateKeyFrameValue(KEYFRAME keyFrame, VALUE value)
        {
            keyFrame.Value = value;
        }

        protected virtual void OnAddKeyFrameAt(int frame, VALUE value, FEasingType easingType = FEasingType.Linear)
        {
            // Each key is its own component on a new child GameObject of this event's object.
            KEYFRAME keyFrame = FKeyFrameBase.Create<KEYFRAME>(gameObject, Sequence.OwnerStory.Mode);
            keyFrame.Frame = frame;
            keyFrame.Value = value;
            keyFrame.EasingType = easingType;
            // This subscription makes later edits to the key raise a KeyFrames change on the
            // event. The key is appended unsorted, so callers must sort afterwards.
            keyFrame.PropertyChanged += KeyFrameChangedHandler;
            KeyFrames.Add(keyFrame);
        }

        public override void RemoveKeyFrame(FKeyFrameBase keyFrame)
        {
            var target = keyFrame as KEYFRAME;
            if (!KeyFrames.Contains(target))
            {
                return;
            }
            // The object cast tests the C# reference rather than Unity's overloaded null check. A
            // destroyed key that compares equal to null therefore still has its handler removed.
            if ((object)target != null) target.PropertyChanged -= KeyFrameChangedHandler;
            KeyFrames.Remove(target);
        }

        public override void Merge_EditorOnly(FKeyFrameEventBase otherEvent)
        {
            // Merges only when otherEvent sits on the same track directly after this event. This
            // event's range grows to otherEvent's end, and each of otherEvent's keys is copied as
            // a new key with the default Linear easing. A key on the same frame as the current
            // last key is skipped, so a key on the shared boundary is not doubled. This method
            // leaves otherEvent unchanged.
            if (otherEvent == null)
            {
                return;
            }
            if (this.Track != otherEvent.Track)
            {
                return;
            }

            var events = this.Track.Events;
            int leftIndex = events.IndexOf(this);
            int rightIndex = events.IndexOf(otherEvent);
            
            if (leftIndex != (rightIndex-1))
            {
                return;
            }

            var otherKeyFrameEvent = otherEvent as FKeyFrameEvent<KEYFRAME, VALUE>;
            this.FrameRange = new FrameRange(this.Start, otherEvent.End);

            for (int i = 0; i < otherKeyFrameEvent.KeyFrames.Count; ++i)
            {
                KEYFRAME item = otherKeyFrameEvent.KeyFrames[i];

                if (LastKeyFrame != null &&
                    LastKeyFrame.Frame == item.Frame)
                {
                    continue;
                }

                this.OnAddKeyFrameAt(item.Frame, item.Value);
            }

            RefreshKeyFrameList();
        }
        
        public override Type GetKeyFrameType_EditorOnly()
        {
            return typeof(KEYFRAME);
        }
        
        public override void RecordKeyFrame_EditorOnly(int frame, object value)
        {
            RecordKeyFrame(frame, (VALUE)value);
        }

        public void EditorUpdate()
        {
            // Editor preview: does nothing while the sequence plays, or when the current frame
            // lies outside the event's range.
            if (Sequence.IsPlaying)
            {
                return;
            }

            int frame = Sequence.CurrentFrame;
            if (!this.FrameRange.Contains(frame))
            {
                return;
            }

            this.OnEditorUpdate(frame);
        }

        protected virtual void OnEditorUpdate(int frame)
        {
        }
        
        protected override void OnPropertyChanged(string propName)
        {
            // A key-list change clears the snap-point cache so GetSnapPoints rebuilds it. A
            // FrameRange change is forwarded only when the range differs from the cached one, and
            // the cached range is passed as the old value.
            if (propName == KeyFramesPropName)
            {
                IsDirty = true;
                cachedSnapPoints.Clear();
            }
            else if (propName == "FrameRange")
            {
                if (cachedFrameRange != this.FrameRange)
                {
                    OnFrameRangeChanged(cachedFrameRange);
                }
            }
        }

        protected float GetEasingPercent(float frame, FKeyFrameBase leftKeyFrame, FKeyFrameBase rightKeyFrame)
        {
            // Returns the eased 0–1 progress between two keys, using the left key's easing type.
            // Frames at or beyond either key return 0 or 1 before the division, so two keys on the
            // same frame never divide by zero. For example, keys at 10 and 20 with frame 15 give a
            // raw 0.5 before easing.
            if (leftKeyFrame == null || rightKeyFrame == null)
            {
                return 0f;
            }

            if (frame <= leftKeyFrame.Frame)
            {
                return 0f;
            }

            if (frame >= rightKeyFrame.Frame)
            {
                return 1f;
            }

            float percent = (float)(frame - leftKeyFrame.Frame) / (rightKeyFrame.Frame - leftKeyFrame.Frame);
            return FEasing.Tween(0f, 1f, percent, leftKeyFrame.EasingType);
        }

        protected override void OnFrameRangeChanged(FrameRange oldFrameRange)
        {
            // Keeps the keys in step with the event's range. If the length is unchanged, the range
            // has moved, so every key shifts by the start offset: with the old start at 10 and the
            // new start at 15, a key at 12 moves to 17. Otherwise, keys outside the new range are
            // unsubscribed and removed, with one KeyFrames change raised per removal.
            base.OnFrameRangeChanged(oldFrameRange);

            // Updating the cache here stops OnPropertyChanged from forwarding the same range a
            // second time.
            cachedFrameRange = this.FrameRange;

            if (oldFrameRange.Length == FrameRange.Length)
            {
                int offset = FrameRange.Start - oldFrameRange.Start;

                for(int i=KeyFrames.Count-1; i>=0; --i)
                {
                    KeyFrames[i].Frame += offset;
                }

                return;
            }

            for (int i = KeyFrames.Count - 1; i >= 0; --i)
            {
                var keyFrame = KeyFrames[i];
                if (!this.FrameRange.Contains(keyFrame.Frame))
                {
                    keyFrame.PropertyChanged -= KeyFrameChangedHandler;
                    KeyFrames.RemoveAt(i);
                    this.RaisePropertyChanged(KeyFramesPropName);
                }
            }
        }

        protected override void OnRescale(FrameRange newFrameRange)
        {
            // Scales each key's offset from the old start by the new length over the old length,
            // then truncates. Halving the length moves a key 40 frames after the old start to 20
            // frames after the new start. Each result is clamped between the previous key's new
            // frame and the new end, so the list stays in order.
            float frameScale = (float) newFrameRange.Length / (float)FrameRange.Length;

            for (int i = 0; i < KeyFrames.Count; ++i)
            {
                float diffFrames = KeyFrames[i].Frame - this.FrameRange.Start;

                int targetFrame = newFrameRange.Start + (int)(diffFrames * frameScale);
                int leftBounds = (i == 0) ? newFrameRange.Start : KeyFrames[i - 1].Frame;
                int rightBounds = newFrameRange.End;
                KeyFrames[i].Frame = Mathf.Clamp(targetFrame, leftBounds, rightBounds);
            }
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
            // Sends the current frame to the subclass hooks. Before the first key the tween gets a
            // null left key; after the last key it gets a null right key. A single key that is off
            // the current frame lands in one of these two cases.
            int currentFrame = Sequence.CurrentFrame;

            if (KeyFrames.Count == 0)
            {
                return;
            }

            if (KeyFrames.Count == 1 && currentFrame == KeyFrames[0].Frame)
            {
                OnUpdateKeyFrame(KeyFrames[0]);
                return;
            }

            if (currentFrame < KeyFrames[0].Frame)
            {
                OnUpdateKeyFrameTween(currentFrame, null, KeyFrames[0]);
                return;
            }

            if (currentFrame > KeyFrames[KeyFrames.Count-1].Frame)
            {
                OnUpdateKeyFrameTween(currentFrame, KeyFrames[KeyFrames.Count-1], null);
                return;
            }

            float targetFrame = currentFrame;

            // With an event-wide easing, the current frame is first remapped across the whole span
            // from the first key to the last, and only then is the pair searched. Each pair's own
            // easing is separate from this (see GetEasingPercent). The clamp keeps the remapped
            // frame inside the span, so some pair still matches.
            if (EasyingType != FEasingType.Linear &&
                KeyFrameCount >= 2)
            {
                int beginFrame = FirstKeyFrame.Frame;
                int endFrame = LastKeyFrame.Frame;
                float percent = (float)(targetFrame - beginFrame) / (endFrame - beginFrame);
                targetFrame = FEasing.Tween(beginFrame, endFrame, percent, EasyingType);
                targetFrame = Mathf.Clamp(targetFrame, beginFrame, endFrame);
            }

            // A target that falls exactly on an interior key matches both pairs around it, so
            // OnUpdateKeyFrame runs for that key once from each pair.
            for (int i = 0; i < KeyFrames.Count - 1; ++i)
            {
                KEYFRAME KeyFrameLeft = KeyFrames[i];
                KEYFRAME KeyFrameRight = KeyFrames[i + 1];

                if (targetFrame == KeyFrameLeft.Frame)
                {
                    OnUpdateKeyFrame(KeyFrameLeft);
                }
                else if (targetFrame == KeyFrameRight.Frame)
                {
                    OnUpdateKeyFrame(KeyFrameRight);
                }
                else if (targetFrame > KeyFrameLeft.Frame && targetFrame < KeyFrameRight.Frame)
                {
                    OnUpdateKeyFrameTween(targetFrame, KeyFrameLeft, KeyFrameRight);
                }
            }
        }

        public override void Rebuild()
        {
            // Removes entries that compare equal to null under Unity's check, such as destroyed
            // key components. It walks backwards so that removals do not skip entries.
            for (int i = KeyFrames.Count - 1; i >= 0; --i)
            {
                if (KeyFrames[i] == null)
                {
                    RemoveKeyFrame(KeyFrames[i]);
                }
            }
        }

        public override List<int> GetSnapPoints()
        {
            // The cached list holds the event start, every key frame in list order, and the event
            // end. It is rebuilt whenever it is empty, and OnPropertyChanged empties it on a
            // key-list change.
            if (cachedSnapPoints.Count == 0)
            {
                cachedSnapPoints.Add(Start);
                for (int j = 0; j < KeyFrames.Count; ++j)
                {
                    cachedSnapPoints.Add(KeyFrames[j].Frame);
                }
                cachedSnapPoints.Add(End);
            }
            return cachedSnapPoints;
        }

        private void RefreshKeyFrameList()
        {
            // Sorting uses FKeyFrameBase.CompareTo, which orders by frame. If the current frame is
            // inside the range, the event is then re-applied with the time elapsed since its
            // start.
            KeyFrames.Sort();
            if (FrameRange.Contains(Sequence.CurrentFrame))
            {
                float timeSinceTrigger = Sequence.CurrentTime - StartTime;
                OnUpdateEvent(timeSinceTrigger);
            }
        }

        /// <summary>
        /// Runs for any property change on a subscribed key. It does not re-sort, so a changed
        /// Frame leaves the list order as it was.
        /// </summary>
        private void KeyFrameChangedHandler(object sender, FPropertyChangedEventArgs args)
        {
            IsDirty = true;
            RaisePropertyChanged(KeyFramesPropName);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            var targetKeyFrameEvent = target as JsonKeyFrameEvent;
            targetKeyFrameEvent.EasingType = EasyingType;
        }
        
        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            var sourceKeyFrameEvent = source as JsonKeyFrameEvent;
            // The older (_v01) data derive from JsonEvent and carry no easing.
            if (sourceKeyFrameEvent != null)
                EasyingType = sourceKeyFrameEvent.EasingType;
        }
    }

    /// <summary>
    /// Base for events whose keys map to a single value. A key hit applies that key's value, and a
    /// tween before the first key or after the last holds the nearest value. Anything between two
    /// keys is computed by OnGetValueAt and applied through OnUpdateUsingValue.
    /// </summary>
    public abstract class FSimpleKeyFrameEvent<KEYFRAME, VALUE> : FKeyFrameEvent<KEYFRAME, VALUE> where KEYFRAME : FKeyFrame<VALUE>, new()
    {
        protected override void OnUpdateKeyFrame(KEYFRAME keyFrame)
        {
            OnUpdateUsingValue(keyFrame.Value);
        }

        protected override void OnUpdateKeyFrameTween(float frame, KEYFRAME leftKeyFrame, KEYFRAME rightKeyFrame)
        {
            if (leftKeyFrame == null)
            {
                OnUpdateUsingValue(rightKeyFrame.Value);
                return;
            }

            if (rightKeyFrame == null)
            {
                OnUpdateUsingValue(leftKeyFrame.Value);
                return;
            }

            VALUE updateValue = OnGetValueAt(frame, leftKeyFrame, rightKeyFrame);
            OnUpdateUsingValue(updateValue);
        }
        
        public override VALUE GetValueAt(float frame)
        {
            // Frames outside the event range, or an event with no keys, give default(VALUE). The
            // scan relies on the keys being sorted: it keeps the last key before the frame and
            // stops at the first key after it. With keys at 10 and 20, frame 15 interpolates
            // between them, frame 5 returns the value at 10, and frame 25 returns the value at 20.
            if (!this.FrameRange.Contains((int)frame))
            {
                return default(VALUE);
            }

            KEYFRAME leftKeyFrame = default(KEYFRAME);
            KEYFRAME rightKeyFrame = default(KEYFRAME);

            for (int i = 0; i < KeyFrames.Count; i++)
            {
                KEYFRAME currentKeyFrame = KeyFrames[i];
                if (currentKeyFrame.Frame < frame)
                {
                    leftKeyFrame = currentKeyFrame;
                }
                else if (currentKeyFrame.Frame == frame)
                {
                    return currentKeyFrame.Value;
                }
                else
                {
                    rightKeyFrame = currentKeyFrame;
                    break;
                }
            }

            if (leftKeyFrame == null && rightKeyFrame == null)
            {
                return default(VALUE);
            }

            if (rightKeyFrame == null)
            {
                return leftKeyFrame.Value;
            }

            if (leftKeyFrame == null)
            {
                return rightKeyFrame.Value;
            }

            return OnGetValueAt(frame, leftKeyFrame, rightKeyFrame);
        }

        protected override void OnEditorUpdate(int frame)
        {
            // Previews through GetValueAt on the raw frame, so the event-wide easing that
            // OnUpdateEvent uses does not apply here.
            var updateValue = this.GetValueAt(frame);
            OnUpdateUsingValue(updateValue);
        }
        
        protected abstract void OnUpdateUsingValue(VALUE value);

        protected abstract VALUE OnGetValueAt(float frame, KEYFRAME leftKeyFrame, KEYFRAME rightKeyFrame);
    }
}
