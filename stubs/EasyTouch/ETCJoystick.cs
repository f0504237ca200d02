// Stands in for EasyTouch's ETCJoystick: an on-screen stick whose drag sets a -1..1 axis and raises its move events.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace HedgehogTeam.EasyTouch
{
	/// <summary>
	/// A UI stick with a child "Thumb". A drag (a finger through the EventSystem, or OnDrag from code) puts the thumb
	/// at the drag's offset held within the radius; the axis is that offset over the radius. onMoveStart is raised when
	/// the axis leaves zero, onMove with each new axis, onMoveEnd when it comes back to zero or the finger is lifted.
	/// </summary>
	public class ETCJoystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
	{
		[Serializable] public class OnMoveStartHandler : UnityEvent { }
		[Serializable] public class OnMoveHandler : UnityEvent<Vector2> { }
		[Serializable] public class OnMoveEndHandler : UnityEvent { }

		public OnMoveStartHandler onMoveStart = new OnMoveStartHandler();
		public OnMoveHandler onMove = new OnMoveHandler();
		public OnMoveEndHandler onMoveEnd = new OnMoveEndHandler();

		Vector2 m_AnchorOffet, m_Axis;

		/// <summary>Where the stick stands: the offset of its lower-left corner from its parent's lower-left corner.</summary>
		public Vector2 anchorOffet
		{
			get { return m_AnchorOffet; }
			set
			{
				m_AnchorOffet = value;
				var rt = (RectTransform)transform;
				rt.anchorMin = rt.anchorMax = Vector2.zero;
				rt.anchoredPosition = value + Vector2.Scale(Vector2.Scale(rt.pivot, rt.rect.size), rt.localScale);
			}
		}

		/// <summary>Drives the stick as a drag from startPos to endPos, with radius the drag that gives a full axis.</summary>
		public void OnDrag(Vector2 startPos, Vector2 endPos, float radius)
		{
			Vector2 d = endPos - startPos;
			if (d.magnitude > radius) d = d.normalized * radius;
			Vector2 axis = radius > 0f ? d / radius : Vector2.zero;
			RectTransform thumb = transform.Find("Thumb") as RectTransform;
			if (thumb != null) thumb.anchoredPosition = axis * (((RectTransform)transform).rect.width / 2f);
			bool moving = m_Axis != Vector2.zero;
			m_Axis = axis;
			if (axis == Vector2.zero)
			{
				if (moving) onMoveEnd.Invoke();
				return;
			}
			if (!moving) onMoveStart.Invoke();
			onMove.Invoke(axis);
		}

		/// <summary>The finger is lifted: the thumb goes back to the centre and the axis to zero; a real lift raises onMoveEnd.</summary>
		public void OnUp(bool real)
		{
			RectTransform thumb = transform.Find("Thumb") as RectTransform;
			if (thumb != null) thumb.anchoredPosition = Vector2.zero;
			m_Axis = Vector2.zero;
			if (real) onMoveEnd.Invoke();
		}

		/// <summary>Taking the press makes the stick the object that receives the drag and the release.</summary>
		public void OnPointerDown(PointerEventData eventData) { }
		/// <summary>A finger drag: the full axis is half the stick's width away from where the finger pressed (screen pixels taken as canvas units).</summary>
		public void OnDrag(PointerEventData eventData) { OnDrag(eventData.pressPosition, eventData.position, ((RectTransform)transform).rect.width / 2f); }
		public void OnPointerUp(PointerEventData eventData) { OnUp(true); }
	}
}
