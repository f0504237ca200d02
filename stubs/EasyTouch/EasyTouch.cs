// Stands in for EasyTouch (HedgehogTeam): reads the Input stand-in's touches (or the mouse as finger 0) each Update and raises its gesture events.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace HedgehogTeam.EasyTouch
{
	/// <summary>
	/// One finger: touch start, touch down (every frame), touch up; a short touch is a tap (a second tap within
	/// 0.3 s makes a double tap, else the simple tap is raised when that time is over); a still touch held for the
	/// long-tap time is a long tap (start, every frame, end); a move past 15 px is a drag when the touch began on a
	/// picked object, else a swipe (start, every moving frame, end). Two fingers: pinch in/out and twist, each with
	/// an end. With enableUIMode, a finger over UI raises the UI events instead of its gestures.
	/// </summary>
	public class EasyTouch : MonoBehaviour
	{
		public enum SwipeDirection { None, Left, Right, Up, Down, UpLeft, UpRight, DownLeft, DownRight, Other, All }

		public delegate void TouchStartHandler(Gesture gesture);
		public delegate void TouchDownHandler(Gesture gesture);
		public delegate void TouchUpHandler(Gesture gesture);
		public delegate void SimpleTapHandler(Gesture gesture);
		public delegate void DoubleTapHandler(Gesture gesture);
		public delegate void LongTapStartHandler(Gesture gesture);
		public delegate void LongTapHandler(Gesture gesture);
		public delegate void LongTapEndHandler(Gesture gesture);
		public delegate void DragStartHandler(Gesture gesture);
		public delegate void DragHandler(Gesture gesture);
		public delegate void DragEndHandler(Gesture gesture);
		public delegate void SwipeStartHandler(Gesture gesture);
		public delegate void SwipeHandler(Gesture gesture);
		public delegate void SwipeEndHandler(Gesture gesture);
		public delegate void PinchInHandler(Gesture gesture);
		public delegate void PinchOutHandler(Gesture gesture);
		public delegate void PinchEndHandler(Gesture gesture);
		public delegate void TwistHandler(Gesture gesture);
		public delegate void TwistEndHandler(Gesture gesture);
		public delegate void OverUIElementHandler(Gesture gesture);
		public delegate void UIElementTouchUpHandler(Gesture gesture);
		public delegate void UIElementTouchDownHandler(Gesture gesture);
		public delegate void UIElementTouchDownBegin(Gesture gesture);

		public static event TouchStartHandler On_TouchStart;
		public static event TouchDownHandler On_TouchDown;
		public static event TouchUpHandler On_TouchUp;
		public static event SimpleTapHandler On_SimpleTap;
		public static event DoubleTapHandler On_DoubleTap;
		public static event LongTapStartHandler On_LongTapStart;
		public static event LongTapHandler On_LongTap;
		public static event LongTapEndHandler On_LongTapEnd;
		public static event DragStartHandler On_DragStart;
		public static event DragHandler On_Drag;
		public static event DragEndHandler On_DragEnd;
		public static event SwipeStartHandler On_SwipeStart;
		public static event SwipeHandler On_Swipe;
		public static event SwipeEndHandler On_SwipeEnd;
		public static event PinchInHandler On_PinchIn;
		public static event PinchOutHandler On_PinchOut;
		public static event PinchEndHandler On_PinchEnd;
		public static event TwistHandler On_Twist;
		public static event TwistEndHandler On_TwistEnd;
		/// <summary>A finger over UI (with enableUIMode): raised in place of every gesture event but touch up.</summary>
		public static event OverUIElementHandler On_OverUIElement;
		/// <summary>A finger over UI (with enableUIMode) was lifted.</summary>
		public static event UIElementTouchUpHandler On_UIElementTouchUp;
		/// <summary>A finger over UI (with enableUIMode) is held: every frame, as On_TouchDown.</summary>
		public static event UIElementTouchDownHandler On_UIElementTouchDown;
		/// <summary>A finger touched down over UI (with enableUIMode).</summary>
		public static event UIElementTouchDownBegin On_UIElementTouchDownBegin;

		enum Evt { TouchStart, TouchDown, TouchUp, SimpleTap, DoubleTap, LongTapStart, LongTap, LongTapEnd, DragStart, Drag, DragEnd, SwipeStart, Swipe, SwipeEnd, PinchIn, PinchOut, PinchEnd, Twist, TwistEnd, OverUI, UITouchUp, UITouchDown, UITouchDownBegin }
		enum State { Tap, LongTap, Drag, Swipe, Multi }

		class Finger
		{
			public int index;
			public Vector2 start, pos, delta;
			public float startTime;
			public State state;
			public bool overGui;
			public GameObject picked, pickedUI;
		}

		const float StationaryTolerance = 15f, DoubleTapTime = 0.3f, SwipeTolerance = 0.85f, MinTwistAngle = 0.01f;

		/// <summary>The cameras whose rays pick 3D objects; Camera.main when empty.</summary>
		public List<ECamera> touchCameras = new List<ECamera>();
		/// <summary>Whether fingers are checked against the UI (EventSystem raycast).</summary>
		public bool allowUIDetection = true;
		/// <summary>Whether a finger over UI raises the UI events instead of its gestures.</summary>
		public bool enableUIMode = true;
		float longTapTime = 1f;

		readonly List<Finger> m_Fingers = new List<Finger>();
		readonly List<int> m_Seen = new List<int>();
		readonly List<RaycastResult> m_UIHits = new List<RaycastResult>();
		Finger m_PendingTap;
		float m_PendingTime;
		bool m_TwoOn, m_Pinching, m_Twisting;
		float m_Distance, m_Angle;
		Vector2 m_Middle;

		static EasyTouch s_Instance;
		/// <summary>The EasyTouch of the scene (null when there is none).</summary>
		public static EasyTouch instance
		{
			get
			{
				if (s_Instance == null) s_Instance = FindObjectOfType<EasyTouch>();
				return s_Instance;
			}
		}

		void Awake() { if (s_Instance == null) s_Instance = this; }
		void OnDestroy() { if (s_Instance == this) s_Instance = null; }

		public static float GetlongTapTime() { return instance != null ? instance.longTapTime : 0f; }
		public static void SetLongTapTime(float time) { if (instance != null) instance.longTapTime = time; }

		public static void AddCamera(Camera cam)
		{
			if (instance != null && instance.touchCameras.FindIndex(c => c.camera == cam) < 0) instance.touchCameras.Add(new ECamera(cam, false));
		}
		public static void RemoveCamera(Camera cam)
		{
			if (instance != null) instance.touchCameras.RemoveAll(c => c.camera == cam);
		}

		/// <summary>Whether the finger with this index is down over a UI element now.</summary>
		public static bool IsFingerOverUIElement(int fingerIndex)
		{
			if (instance == null) return false;
			Finger f = instance.m_Fingers.Find(x => x.index == fingerIndex);
			return f != null && instance.UIAt(f.pos) != null;
		}

		void Update()
		{
			m_Seen.Clear();
			if (Input.touchCount > 0)
			{
				for (int i = 0; i < Input.touchCount; i++)
				{
					Touch t = Input.GetTouch(i);
					Feed(t.fingerId, t.position, t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled, false);
				}
			}
			else if (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
				Feed(0, Input.mousePosition, !Input.GetMouseButton(0), true);
			// A finger gone from the input without an Ended phase is lifted where it was.
			foreach (Finger f in m_Fingers.ToArray())
				if (!m_Seen.Contains(f.index)) Up(f);
			TwoFingers();
			if (m_PendingTap != null && Time.realtimeSinceStartup - m_PendingTime > DoubleTapTime)
			{
				Finger tap = m_PendingTap;
				m_PendingTap = null;
				Raise(tap, Evt.SimpleTap, SwipeDirection.None);
			}
		}

		/// <summary>One finger's state this frame. A touch that ends while no finger of its id is down is an old touch left
		/// in the input and is skipped; the mouse may press and release between two frames, a whole click.</summary>
		void Feed(int id, Vector2 pos, bool ended, bool mouse)
		{
			m_Seen.Add(id);
			Finger f = m_Fingers.Find(x => x.index == id);
			if (f == null)
			{
				if (ended && !mouse) return;
				f = Begin(id, pos);
			}
			else
			{
				f.delta = pos - f.pos;
				f.pos = pos;
			}
			if (ended) Up(f); else Hold(f);
		}

		Finger Begin(int id, Vector2 pos)
		{
			var f = new Finger { index = id, start = pos, pos = pos, startTime = Time.realtimeSinceStartup };
			m_Fingers.Add(f);
			// A second finger ends the one-finger gestures: from now on the fingers only touch (and pinch or twist).
			if (m_Fingers.Count > 1)
				foreach (Finger o in m_Fingers) EndGesture(o, State.Multi);
			f.picked = Pick(pos);
			Raise(f, Evt.TouchStart, SwipeDirection.None);
			return f;
		}

		void Hold(Finger f)
		{
			Raise(f, Evt.TouchDown, SwipeDirection.None);
			switch (f.state)
			{
				case State.Tap:
					if ((f.pos - f.start).magnitude >= StationaryTolerance)
					{
						f.state = f.picked != null ? State.Drag : State.Swipe;
						Raise(f, f.state == State.Drag ? Evt.DragStart : Evt.SwipeStart, GetSwipe(f.pos - f.start));
					}
					else if (Time.realtimeSinceStartup - f.startTime >= longTapTime)
					{
						f.state = State.LongTap;
						Raise(f, Evt.LongTapStart, SwipeDirection.None);
					}
					break;
				case State.LongTap: Raise(f, Evt.LongTap, SwipeDirection.None); break;
				case State.Drag: if (f.delta != Vector2.zero) Raise(f, Evt.Drag, GetSwipe(f.delta)); break;
				case State.Swipe: if (f.delta != Vector2.zero) Raise(f, Evt.Swipe, GetSwipe(f.delta)); break;
			}
		}

		void Up(Finger f)
		{
			m_Fingers.Remove(f);
			if (f.state == State.Tap)
			{
				if (m_PendingTap != null && m_PendingTap.index == f.index && Time.realtimeSinceStartup - m_PendingTime <= DoubleTapTime)
				{
					m_PendingTap = null;
					Raise(f, Evt.DoubleTap, SwipeDirection.None);
				}
				else
				{
					if (m_PendingTap != null) Raise(m_PendingTap, Evt.SimpleTap, SwipeDirection.None);
					m_PendingTap = f;
					m_PendingTime = Time.realtimeSinceStartup;
				}
			}
			else EndGesture(f, f.state);
			Raise(f, Evt.TouchUp, SwipeDirection.None);
		}

		/// <summary>Ends a long tap, drag or swipe in progress (raising its end event) and puts the finger in state s.</summary>
		void EndGesture(Finger f, State s)
		{
			if (f.state == State.LongTap) Raise(f, Evt.LongTapEnd, SwipeDirection.None);
			else if (f.state == State.Drag) Raise(f, Evt.DragEnd, GetSwipe(f.pos - f.start));
			else if (f.state == State.Swipe) Raise(f, Evt.SwipeEnd, GetSwipe(f.pos - f.start));
			f.state = s;
		}

		void TwoFingers()
		{
			if (m_Fingers.Count != 2)
			{
				if (m_Pinching) Fire(Evt.PinchEnd, TwoFingerGesture(0f));
				if (m_Twisting) Fire(Evt.TwistEnd, TwoFingerGesture(0f));
				m_TwoOn = m_Pinching = m_Twisting = false;
				return;
			}
			Vector2 a = m_Fingers[0].pos, b = m_Fingers[1].pos;
			float distance = (b - a).magnitude, angle = Mathf.Atan2(b.y - a.y, b.x - a.x) * Mathf.Rad2Deg;
			m_Middle = (a + b) / 2f;
			if (m_TwoOn)
			{
				float pinch = distance - m_Distance, twist = Mathf.DeltaAngle(m_Angle, angle);
				if (pinch != 0f)
				{
					m_Pinching = true;
					Fire(pinch < 0f ? Evt.PinchIn : Evt.PinchOut, TwoFingerGesture(Mathf.Abs(pinch)));
				}
				if (Mathf.Abs(twist) > MinTwistAngle)
				{
					m_Twisting = true;
					Fire(Evt.Twist, TwoFingerGesture(0f));
				}
			}
			m_TwoOn = true;
			m_Distance = distance;
			m_Angle = angle;
		}

		Gesture TwoFingerGesture(float deltaPinch)
		{
			return new Gesture { fingerIndex = -1, touchCount = 2, position = m_Middle, startPosition = m_Middle, deltaPinch = deltaPinch };
		}

		/// <summary>Raises a finger's event, or (enableUIMode, finger over UI) the UI events in its place.</summary>
		void Raise(Finger f, Evt e, SwipeDirection swipe)
		{
			if (allowUIDetection)
			{
				GameObject ui = UIAt(f.pos);
				if (f.pickedUI == null) f.pickedUI = ui;
				f.overGui |= ui != null;
			}
			var g = new Gesture
			{
				fingerIndex = f.index, touchCount = m_Fingers.Count, startPosition = f.start, position = f.pos, deltaPosition = f.delta,
				swipe = swipe, pickedObject = f.picked, pickedUIElement = f.pickedUI, isOverGui = f.overGui
			};
			if (!enableUIMode || !f.overGui) { Fire(e, g); return; }
			if (e == Evt.TouchUp) { Fire(Evt.UITouchUp, g); return; }
			Fire(Evt.OverUI, g);
			if (e == Evt.TouchStart) Fire(Evt.UITouchDownBegin, g);
			else if (e == Evt.TouchDown) Fire(Evt.UITouchDown, g);
		}

		static void Fire(Evt e, Gesture g)
		{
			switch (e)
			{
				case Evt.TouchStart: On_TouchStart?.Invoke(g); break;
				case Evt.TouchDown: On_TouchDown?.Invoke(g); break;
				case Evt.TouchUp: On_TouchUp?.Invoke(g); break;
				case Evt.SimpleTap: On_SimpleTap?.Invoke(g); break;
				case Evt.DoubleTap: On_DoubleTap?.Invoke(g); break;
				case Evt.LongTapStart: On_LongTapStart?.Invoke(g); break;
				case Evt.LongTap: On_LongTap?.Invoke(g); break;
				case Evt.LongTapEnd: On_LongTapEnd?.Invoke(g); break;
				case Evt.DragStart: On_DragStart?.Invoke(g); break;
				case Evt.Drag: On_Drag?.Invoke(g); break;
				case Evt.DragEnd: On_DragEnd?.Invoke(g); break;
				case Evt.SwipeStart: On_SwipeStart?.Invoke(g); break;
				case Evt.Swipe: On_Swipe?.Invoke(g); break;
				case Evt.SwipeEnd: On_SwipeEnd?.Invoke(g); break;
				case Evt.PinchIn: On_PinchIn?.Invoke(g); break;
				case Evt.PinchOut: On_PinchOut?.Invoke(g); break;
				case Evt.PinchEnd: On_PinchEnd?.Invoke(g); break;
				case Evt.Twist: On_Twist?.Invoke(g); break;
				case Evt.TwistEnd: On_TwistEnd?.Invoke(g); break;
				case Evt.OverUI: On_OverUIElement?.Invoke(g); break;
				case Evt.UITouchUp: On_UIElementTouchUp?.Invoke(g); break;
				case Evt.UITouchDown: On_UIElementTouchDown?.Invoke(g); break;
				case Evt.UITouchDownBegin: On_UIElementTouchDownBegin?.Invoke(g); break;
			}
		}

		/// <summary>The direction of a move: one of the eight whose unit vector is within the tolerance, else Other.</summary>
		static SwipeDirection GetSwipe(Vector2 move)
		{
			if (move == Vector2.zero) return SwipeDirection.None;
			Vector2 d = move.normalized;
			float diag = Mathf.Sqrt(0.5f);
			if (Vector2.Dot(d, Vector2.up) >= SwipeTolerance) return SwipeDirection.Up;
			if (Vector2.Dot(d, Vector2.down) >= SwipeTolerance) return SwipeDirection.Down;
			if (Vector2.Dot(d, Vector2.right) >= SwipeTolerance) return SwipeDirection.Right;
			if (Vector2.Dot(d, Vector2.left) >= SwipeTolerance) return SwipeDirection.Left;
			if (Vector2.Dot(d, new Vector2(diag, diag)) >= SwipeTolerance) return SwipeDirection.UpRight;
			if (Vector2.Dot(d, new Vector2(-diag, diag)) >= SwipeTolerance) return SwipeDirection.UpLeft;
			if (Vector2.Dot(d, new Vector2(-diag, -diag)) >= SwipeTolerance) return SwipeDirection.DownLeft;
			if (Vector2.Dot(d, new Vector2(diag, -diag)) >= SwipeTolerance) return SwipeDirection.DownRight;
			return SwipeDirection.Other;
		}

		/// <summary>The nearest 3D object under the screen point, through the touch cameras (Camera.main when there are none).</summary>
		GameObject Pick(Vector2 pos)
		{
			if (touchCameras.Count == 0) return Pick(Camera.main, pos);
			foreach (ECamera c in touchCameras)
			{
				GameObject go = Pick(c.camera, pos);
				if (go != null) return go;
			}
			return null;
		}
		static GameObject Pick(Camera cam, Vector2 pos)
		{
			if (cam == null || !cam.isActiveAndEnabled) return null;
			return Physics.Raycast(cam.ScreenPointToRay(pos), out RaycastHit hit) ? hit.collider.gameObject : null;
		}

		/// <summary>The front-most UI element under the screen point, by the current EventSystem's raycasters.</summary>
		GameObject UIAt(Vector2 pos)
		{
			EventSystem es = EventSystem.current;
			if (es == null) return null;
			es.RaycastAll(new PointerEventData(es) { position = pos }, m_UIHits);
			GameObject go = m_UIHits.Count > 0 ? m_UIHits[0].gameObject : null;
			m_UIHits.Clear();
			return go;
		}
	}
}
