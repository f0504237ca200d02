/*
 * Gathers touch, gesture and microphone input for the AR scene and passes it on to registered
 * callbacks. Static helpers poll Unity's Input and Microphone directly. Initial subscribes
 * instance handlers to InputManager.Inst events, and Release removes them. Those handlers forward
 * taps, swipes and drags to static callback lists. Swipe direction is tracked across one swipe or
 * drag and reported once, when it ends. StartListen must run before GetPulseEnergy, which reads
 * the looping recording just behind the current record position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using HedgehogTeam.EasyTouch;
using Utils;

namespace PelvaVio
{
	public class ARInputManager  {
		/// <summary>
		/// Null until StartListen runs and again after StopListen; while it is null, GetPulseEnergy
		/// returns 0.
		/// </summary>
		private static AudioClip clip = null;
		private static int sClipLength;
		private static int sSampleFrequence;
		private static float[] tempFloatArray;

		public static Vector3 Acceleration { get { return Input.acceleration; } }
        public static int CurrentTouch(ref Vector2 screenPos)
        {
            if (Input.touchCount != 1)
                return 0;
            screenPos.x = Input.GetTouch(0).position.x;
            screenPos.y = Input.GetTouch(0).position.y;
            // Returns 0 unless exactly one finger is down; otherwise returns the phase plus one,
            // so Began (0) becomes 1 and 0 stays free to mean no touch.
            return (int)Input.GetTouch(0).phase + 1;
        }

		public static void StartListen (int clipLength, int sampleFrequence)
		{
			sClipLength = clipLength;
			sSampleFrequence = sampleFrequence;
			// A null device selects the default microphone, and looping makes the clip a ring
			// buffer of clipLength seconds at sampleFrequence Hz.
			clip = Microphone.Start (null, true, clipLength, sampleFrequence);
		}

		public static void StopListen ()
		{
			Microphone.End (null);
			clip = null;
		}

		/// <summary>
		/// energy >= threshold, return energy; otherwize, return 0. (if scaleFactor is 1, then threshold in [0, 1])
		/// </summary>
		/// <param name="signalThreshold">Signal threshold.</param>
		/// <param name="detectSampleCount">Detect sample count.</param>
		/// <param name="minKeepSeconds">if keep time is small than this value, return 0. default is 0. recommand 0.01</param>
		/// <param name="scaleFactor">scaleFactor. default is 1</param>
		public static float GetPulseEnergy (float signalThreshold, int detectSampleCount, float minKeepSeconds = 0f, float scaleFactor = 1)
		{
			if (clip == null || clip.channels != 1) {
				return 0f;
			}

			int positionSample = Microphone.GetPosition (null);

			int beginSample = positionSample - detectSampleCount;
			if (beginSample < 0) {
				// Wraps a negative start back into the ring buffer, e.g. clipLength 1, frequency
				// 44100, position 100, detectSampleCount 1024 gives -924 + 44100 = 43176.
				beginSample += (sSampleFrequence * sClipLength);
			}

			// The buffer is reused across calls and reallocated only when detectSampleCount
			// changes.
			if (tempFloatArray == null || tempFloatArray.Length != detectSampleCount) {
				tempFloatArray = new float[detectSampleCount];
			}

			float totalEnergy = 0;
			int count = 0;

			clip.GetData(tempFloatArray, beginSample);
			for (int i = 0; i < tempFloatArray.Length; i++) {
				// Only samples louder than the threshold count, so the result is the mean square
				// of the loud samples alone.
				if (Mathf.Abs(tempFloatArray[i]) > signalThreshold) {
					totalEnergy += tempFloatArray[i] * tempFloatArray[i];
					count++;
				}
			}

			// minKeepSeconds times the clip frequency is the minimum number of loud samples; at
			// 0.01 s and 44100 Hz that is 441. With 500 loud samples whose squares sum to 50, the
			// result is 0.1 times scaleFactor.
			if (count == 0 || minKeepSeconds * clip.frequency > count) {
				return 0f;
			}
			return scaleFactor * totalEnergy / count;
		}

		static private List<Action<float, float> > OnSlideList = new List<Action<float, float> >();

		/// <summary>
		/// A callback already in the list is not added a second time; each one receives the
		/// gesture's x and y delta.
		/// </summary>
		public static void AddSlideCallBack(Action<float, float> callback){
			if (!OnSlideList.Contains(callback))
				OnSlideList.Add(callback);
		}

		public static void RemoveSlideCallBack(Action<float, float> callback){
			if (OnSlideList.Contains(callback))
				OnSlideList.Remove(callback);
		}
			
		/// <summary>
		/// Initial subscribes this to both OnSwipe and OnDrag, so slide callbacks fire for either
		/// gesture.
		/// </summary>
		void DispatchMoveEvent(Gesture gesture){
			foreach (Action<float, float> callback in OnSlideList) {
				callback(gesture.deltaPosition.x, gesture.deltaPosition.y);	
			}
		}
        Vector2 lastPos;
        bool isValidTouch = false;

        bool swiping = false;
        void AddTouchSwipe()
        {
            // Swipe and drag events share the same start, update and end handlers, so both feed
            // lastDir.
            swiping = false;
            InputManager.Inst.OnSwipeStart += Inst_OnSwipeStart;
            InputManager.Inst.OnDragStart += Inst_OnSwipeStart;
            InputManager.Inst.OnSwipe += Inst_OnSwipe;
            InputManager.Inst.OnDrag += Inst_OnSwipe;
            InputManager.Inst.OnSwipeEnd += Inst_OnSwipeEnd;
            InputManager.Inst.OnDragEnd += Inst_OnSwipeEnd;
        }
        /// <summary>
        /// None at gesture start, then the first direction seen; it becomes Other if the direction
        /// changes partway through.
        /// </summary>
        EasyTouch.SwipeDirection lastDir;
        /// <summary>
        /// A multicast delegate, so unlike the list-based callbacks, adding the same callback twice
        /// makes it fire twice.
        /// </summary>
        static Action<int> ARSwipeCallBack;
        public static void AddARSwipeCallBack(Action<int> callback)
        {
            ARSwipeCallBack += callback;
        }
        public static void RemoveARSwipeCallBack(Action<int> callback)
        {
            ARSwipeCallBack -= callback;
        }
        void Inst_OnSwipeEnd(Gesture gesture)
        {
            if (null != ARSwipeCallBack)
                ARSwipeCallBack((int)lastDir);
        }

        void Inst_OnSwipe(Gesture gesture)
        {
            // Updates that arrive before any start handler has run are ignored.
            if (!swiping)
                return;
            if (lastDir == EasyTouch.SwipeDirection.None)
                lastDir = gesture.swipe;
            else if (gesture.swipe != lastDir)
                lastDir = EasyTouch.SwipeDirection.Other;
        }

        void Inst_OnSwipeStart(Gesture gesture)
        {
            swiping = true;
            lastDir = EasyTouch.SwipeDirection.None;
        }

        static private List<Action<string, float, float> > OnClickEntity = new List<Action<string, float, float>>();
		public static void AddClickCallBack(Action<string, float, float> callback){
			if (!OnClickEntity.Contains(callback))
				OnClickEntity.Add(callback);
		}

		public static void RemoveClickCallBack(Action<string, float, float> callback){
			if (OnClickEntity.Contains(callback))
				OnClickEntity.Remove(callback);
		}

		void DispatchClickEvent(Gesture gesture){
			Debug.Log("get one click event from c#");
			// Click callbacks fire only when the tapped object has a ControllerExt with a
			// Character_ID parameter, which must be a string or the cast throws.
			if (gesture.pickedObject != null) {
				GameObject obj = gesture.pickedObject;
                ControllerExt ext = obj.GetComponent<ControllerExt>();
				if(ext != null){
					System.Object characterID = ext.getParam("Character_ID");
					if(characterID != null){
						string ID = (string)characterID;
						foreach (Action<string, float, float> callback in OnClickEntity) {
							Debug.Log("dispatch one click event to lua");
							callback(ID, gesture.position.x, gesture.position.y);
						}
					}
				}
			}

		}


		public static void AddLongTapCallBack(Action<float, float> callback){
			if (!OnLongTap.Contains(callback))
				OnLongTap.Add(callback);
		}

		public static void RemoveLongTapCallBack(Action<float, float> callback){
			if (OnLongTap.Contains(callback))
				OnLongTap.Remove(callback);
		}

		static private List<Action<float, float> > OnLongTap = new List<Action<float, float>>();
		void DispatchLongTapEvent(Vector2 position){
			foreach (Action<float, float> callback in OnLongTap) {
				callback(position.x, position.y);	
			}
		}

		/// <summary>
		/// Set as EasyTouch's long-tap time in Initial; the previous value is restored in Release.
		/// </summary>
		const float longTapTime = 0.3f;
		float originLongTapTime;
		bool IsLongTap = false;
		/// <summary>
		/// IsLongTap is true from the start of a long tap until the next touch-up.
		/// </summary>
		void OnLongTapStart(Gesture gestrue){
			IsLongTap = true;
		}

		void OnTouchEnd(Gesture gestrue){
			IsLongTap = false;
		}

		[LuaInterface.NoToLuaAttribute]
		public void Initial(){
			// Saves the current long-tap time so Release can restore it after this class overrides
			// it.
			originLongTapTime = EasyTouch.GetlongTapTime ();
			EasyTouch.SetLongTapTime (longTapTime);

			InputManager.Inst.OnSimpleTap += DispatchClickEvent;
			InputManager.Inst.OnSwipe += DispatchMoveEvent;

			//longtap
			InputManager.Inst.OnLongTapStart += OnLongTapStart;
			InputManager.Inst.OnTouchUp += OnTouchEnd;
			InputManager.Inst.OnDrag += DispatchMoveEvent;
             AddTouchSwipe();
        }

		[LuaInterface.NoToLuaAttribute]
		public void Update(){
			if (IsLongTap) {

			}
		}

		[LuaInterface.NoToLuaAttribute]
		public void Release(){
			// Release must follow Initial, because it restores originLongTapTime and removes the
			// handlers Initial and AddTouchSwipe added.
			OnSlideList.Clear ();
			OnClickEntity.Clear ();
			EasyTouch.SetLongTapTime (originLongTapTime);
			InputManager.Inst.OnSimpleTap -= DispatchClickEvent;
			InputManager.Inst.OnSwipe -= DispatchMoveEvent;
			InputManager.Inst.OnLongTapStart -= OnLongTapStart;
			InputManager.Inst.OnTouchUp -= OnTouchEnd;
			InputManager.Inst.OnDrag -= DispatchMoveEvent;
            InputManager.Inst.OnSwipeStart -= Inst_OnSwipeStart;
            InputManager.Inst.OnDragStart -= Inst_OnSwipeStart;
            InputManager.Inst.OnSwipe -= Inst_OnSwipe;
            InputManager.Inst.OnDrag -= Inst_OnSwipe;
            InputManager.Inst.OnSwipeEnd -= Inst_OnSwipeEnd;
            InputManager.Inst.OnDragEnd -= Inst_OnSwipeEnd;

            // Stops the default microphone here as well, so recording ends even if StopListen was
            // never called.
            Microphone.End(null);
		}
	}
    
	
}
