// Stands in for EasyTouch (HedgehogTeam): Gesture, what a touch event tells its handlers, and ECamera, a camera used for picking.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
	public class Gesture
	{
		/// <summary>The finger's id; -1 for a two-finger gesture (pinch, twist).</summary>
		public int fingerIndex;
		/// <summary>How many fingers were down when the event was raised.</summary>
		public int touchCount;
		public Vector2 startPosition;
		public Vector2 position;
		/// <summary>The move since the last frame, in pixels.</summary>
		public Vector2 deltaPosition;
		/// <summary>How much the distance between the two fingers changed this frame, in pixels (never negative).</summary>
		public float deltaPinch;
		public EasyTouch.SwipeDirection swipe;
		/// <summary>The object under the finger when it touched down (3D raycast from the touch cameras).</summary>
		public GameObject pickedObject;
		/// <summary>The front-most UI element under the finger (EventSystem raycast) when it touched down, or the first it met after.</summary>
		public GameObject pickedUIElement;
		/// <summary>True once the finger has been over a UI element during this touch.</summary>
		public bool isOverGui;
	}

	public class ECamera
	{
		public Camera camera;
		public bool guiCamera;
		public ECamera(Camera cam, bool guiCam) { camera = cam; guiCamera = guiCam; }
	}
}
