// Unity stand-in: UnityEngine.EventSystems (UIBehaviour, EventSystem, pointer events, raycasters, handler interfaces, ExecuteEvents).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
	public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
	public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }
	public interface IUpdateSelectedHandler : IEventSystemHandler { void OnUpdateSelected(BaseEventData eventData); }
	public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
	public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }

	public abstract partial class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake() { }
		protected virtual void OnEnable() { }
		protected virtual void Start() { }
		protected virtual void OnDisable() { }
		protected virtual void OnDestroy() { }
		public virtual bool IsActive() { return isActiveAndEnabled; }
		protected virtual void OnRectTransformDimensionsChange() { }
		internal void SendRectTransformDimensionsChange() { OnRectTransformDimensionsChange(); }
		protected virtual void OnBeforeTransformParentChanged() { }
		protected virtual void OnTransformParentChanged() { }
		protected virtual void OnCanvasGroupChanged() { }
		protected virtual void OnCanvasHierarchyChanged() { }

		/// <summary>
		/// Instantiate's copy gets its own events (without runtime listeners, as in Unity), its own padding and empty
		/// runtime collections, instead of sharing them with the original.
		/// </summary>
		protected internal override Object CloneForInstantiate()
		{
			Object copy = base.CloneForInstantiate();
			for (Type t = GetType(); t != typeof(UIBehaviour); t = t.BaseType)
			{
				if (t.Assembly != typeof(UIBehaviour).Assembly) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(this);
					if (v is RectOffset r) f.SetValue(copy, new RectOffset(r.left, r.right, r.top, r.bottom));
					else if (v is PointerEventData) f.SetValue(copy, null);
					else if (v is Events.UnityEventBase || v is ICollection && !(v is Array)) f.SetValue(copy, Activator.CreateInstance(v.GetType()));
				}
			}
			return copy;
		}
	}

	public partial class BaseEventData
	{
		protected readonly EventSystem m_EventSystem;
		bool m_Used;
		/// <summary>
		/// This stub lacks Unity's currentInputModule and selectedObject members.
		/// </summary>
		public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
		public bool used { get { return m_Used; } }
		public void Use() { m_Used = true; }
		internal void Reset() { m_Used = false; }
	}

	public partial class PointerEventData : BaseEventData
	{
		public enum InputButton { Left = 0, Right = 1, Middle = 2 }
		/// <summary>
		/// Unlike Unity's class, this stub has no pointerId, clickCount or clickTime, so clicks
		/// here carry no count or time.
		/// </summary>
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
		public GameObject pointerEnter { get; set; }
		public GameObject pointerDrag { get; set; }
		public RaycastResult pointerCurrentRaycast { get; set; }
		public RaycastResult pointerPressRaycast { get; set; }
		public List<GameObject> hovered = new List<GameObject>();
		public bool eligibleForClick { get; set; }
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public Vector2 pressPosition { get; set; }
		public Vector2 scrollDelta { get; set; }
		public bool useDragThreshold { get; set; } = true;
		public bool dragging { get; set; }
		public InputButton button { get; set; }
		public Camera pressEventCamera { get { return pointerPressRaycast.module == null ? null : pointerPressRaycast.module.eventCamera; } }
		public GameObject pointerPress { get; set; }
		public bool IsPointerMoving() { return delta.sqrMagnitude > 0f; }
	}

	public partial struct RaycastResult
	{
		GameObject m_GameObject;
		public GameObject gameObject { get { return m_GameObject; } set { m_GameObject = value; } }
		public BaseRaycaster module;
		public float distance;
		public float index;
		public int depth;
		public int sortingLayer;
		public int sortingOrder;
		public Vector2 screenPosition;
	}

	/// <summary>A raycaster registers itself while enabled; EventSystem.RaycastAll asks each one.</summary>
	public abstract partial class BaseRaycaster : UIBehaviour
	{
		internal static readonly List<BaseRaycaster> s_Raycasters = new List<BaseRaycaster>();
		public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
		public abstract Camera eventCamera { get; }
		public virtual int sortOrderPriority { get { return int.MinValue; } }
		public virtual int renderOrderPriority { get { return int.MinValue; } }
		protected override void OnEnable() { base.OnEnable(); if (!s_Raycasters.Contains(this)) s_Raycasters.Add(this); }
		protected override void OnDisable() { s_Raycasters.Remove(this); base.OnDisable(); }
	}

	/// <summary>
	/// The current event system. Each Update it turns the Input stand-in's mouse (or first touch) into pointer
	/// events, as Unity's standalone input module does: enter/exit, down, up, click, drag, drop, scroll and
	/// update-selected.
	/// </summary>
	public partial class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> m_EventSystems = new List<EventSystem>();
		public static EventSystem current
		{
			get { return m_EventSystems.Count > 0 ? m_EventSystems[0] : null; }
		}
		GameObject m_CurrentSelected;
		bool m_SelectionGuard;
		public int pixelDragThreshold = 10;
		public GameObject currentSelectedGameObject { get { return m_CurrentSelected; } }
		public bool alreadySelecting { get { return m_SelectionGuard; } }

		protected override void OnEnable() { base.OnEnable(); m_EventSystems.Add(this); }
		protected override void OnDisable() { m_EventSystems.Remove(this); base.OnDisable(); }

		public void SetSelectedGameObject(GameObject selected) { SetSelectedGameObject(selected, new BaseEventData(this)); }
		public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
		{
			// Selecting while a selection is already in progress just returns in this stub,
			// whereas Unity also logs an error before returning.
			if (m_SelectionGuard || selected == m_CurrentSelected) return;
			m_SelectionGuard = true;
			ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.deselectHandler);
			m_CurrentSelected = selected;
			ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.selectHandler);
			m_SelectionGuard = false;
		}

		/// <summary>All raycasters' hits, the front-most first (Unity's order: camera depth, sort priorities, sorting layer and order, graphic depth, distance).</summary>
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
			foreach (BaseRaycaster r in BaseRaycaster.s_Raycasters.ToArray())
				if (r != null && r.IsActive()) r.Raycast(eventData, raycastResults);
			raycastResults.Sort(Compare);
		}
		static int Compare(RaycastResult a, RaycastResult b)
		{
			if (a.module != b.module)
			{
				Camera ca = a.module.eventCamera, cb = b.module.eventCamera;
				if (ca != null && cb != null && ca.depth != cb.depth) return ca.depth < cb.depth ? 1 : -1;
				if (a.module.sortOrderPriority != b.module.sortOrderPriority) return b.module.sortOrderPriority.CompareTo(a.module.sortOrderPriority);
				if (a.module.renderOrderPriority != b.module.renderOrderPriority) return b.module.renderOrderPriority.CompareTo(a.module.renderOrderPriority);
			}
			// This stub compares the raw sorting layer IDs, while Unity compares the layer values
			// it gets from SortingLayer.GetLayerValueFromID, so layers whose IDs and order differ
			// sort differently here.
			if (a.sortingLayer != b.sortingLayer) return b.sortingLayer.CompareTo(a.sortingLayer);
			if (a.sortingOrder != b.sortingOrder) return b.sortingOrder.CompareTo(a.sortingOrder);
			if (a.depth != b.depth) return b.depth.CompareTo(a.depth);
			if (a.distance != b.distance) return a.distance.CompareTo(b.distance);
			return a.index.CompareTo(b.index);
		}

		public bool IsPointerOverGameObject() { return m_Pointer != null && m_Pointer.pointerEnter != null; }

		PointerEventData m_Pointer;
		readonly List<RaycastResult> m_Hits = new List<RaycastResult>();

		protected virtual void Update()
		{
			if (current != this) return;
			// This stub has the EventSystem read input itself and only for the left mouse button
			// or the first touch; in Unity a separate input module component does this and also
			// handles the right and middle buttons and every touch.
			bool touch = Input.touchCount > 0;
			Vector2 pos = touch ? Input.GetTouch(0).position : (Vector2)Input.mousePosition;
			bool down = touch ? Input.GetTouch(0).phase == TouchPhase.Began : Input.GetMouseButtonDown(0);
			bool up = touch ? Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled : Input.GetMouseButtonUp(0);
			if (m_Pointer == null) { m_Pointer = new PointerEventData(this); m_Pointer.position = pos; }
			var p = m_Pointer;
			// Nothing to send while the pointer rests and nothing is held.
			bool idle = !down && !up && !touch && pos == p.position && Input.mouseScrollDelta == Vector2.zero && p.pointerDrag == null && p.pointerPress == null;
			if (!idle)
			{
				p.Reset();
				p.delta = pos - p.position;
				p.position = pos;
				p.scrollDelta = touch ? Vector2.zero : Input.mouseScrollDelta;
				RaycastAll(p, m_Hits);
				p.pointerCurrentRaycast = m_Hits.Count > 0 ? m_Hits[0] : default(RaycastResult);
				m_Hits.Clear();
				Process(p, down, up);
			}
			if (m_CurrentSelected != null) ExecuteEvents.Execute(m_CurrentSelected, new BaseEventData(this), ExecuteEvents.updateSelectedHandler);
		}

		/// <summary>Sends one step of pointer events for p, whose position and current raycast are set.</summary>
		public void Process(PointerEventData p, bool pressed, bool released)
		{
			GameObject hit = p.pointerCurrentRaycast.gameObject;
			if (pressed)
			{
				p.eligibleForClick = true;
				p.delta = Vector2.zero;
				p.dragging = false;
				p.useDragThreshold = true;
				p.pressPosition = p.position;
				p.pointerPressRaycast = p.pointerCurrentRaycast;
				if (ExecuteEvents.GetEventHandler<ISelectHandler>(hit) != currentSelectedGameObject) SetSelectedGameObject(null, p);
				GameObject press = ExecuteEvents.ExecuteHierarchy(hit, p, ExecuteEvents.pointerDownHandler);
				if (press == null) press = ExecuteEvents.GetEventHandler<IPointerClickHandler>(hit);
				p.pointerPress = press;
				p.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(hit);
				if (p.pointerDrag != null) ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.initializePotentialDragHandler);
			}
			if (!released) HandleEnterExit(p, hit);
			if (p.pointerDrag != null && p.IsPointerMoving())
			{
				if (!p.dragging && (!p.useDragThreshold || (p.pressPosition - p.position).sqrMagnitude >= pixelDragThreshold * pixelDragThreshold))
				{
					ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.beginDragHandler);
					p.dragging = true;
				}
				if (p.dragging)
				{
					if (p.pointerPress != p.pointerDrag) { ExecuteEvents.Execute(p.pointerPress, p, ExecuteEvents.pointerUpHandler); p.eligibleForClick = false; p.pointerPress = null; }
					ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.dragHandler);
				}
			}
			if (released)
			{
				ExecuteEvents.Execute(p.pointerPress, p, ExecuteEvents.pointerUpHandler);
				GameObject up = ExecuteEvents.GetEventHandler<IPointerClickHandler>(hit);
				if (p.pointerPress != null && p.pointerPress == up && p.eligibleForClick) ExecuteEvents.Execute(p.pointerPress, p, ExecuteEvents.pointerClickHandler);
				else if (p.pointerDrag != null && p.dragging) ExecuteEvents.ExecuteHierarchy(hit, p, ExecuteEvents.dropHandler);
				p.eligibleForClick = false;
				p.pointerPress = null;
				if (p.pointerDrag != null && p.dragging) ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.endDragHandler);
				p.dragging = false;
				p.pointerDrag = null;
				if (Input.touchCount > 0) HandleEnterExit(p, null); else HandleEnterExit(p, hit);
			}
			if (p.scrollDelta.sqrMagnitude > 0f) ExecuteEvents.ExecuteHierarchy(hit, p, ExecuteEvents.scrollHandler);
		}

		/// <summary>Pointer exit on the objects left, enter on the objects newly under the pointer (up to the common ancestor).</summary>
		static void HandleEnterExit(PointerEventData p, GameObject target)
		{
			if (target == null || p.pointerEnter == null)
			{
				foreach (GameObject h in p.hovered.ToArray()) ExecuteEvents.Execute(h, p, ExecuteEvents.pointerExitHandler);
				p.hovered.Clear();
				if (target == null) { p.pointerEnter = null; return; }
			}
			if (p.pointerEnter == target && target != null) return;
			Transform common = null;
			if (p.pointerEnter != null)
				for (Transform t = p.pointerEnter.transform; t != null && common == null; t = t.parent)
					if (target.transform.IsChildOf(t)) common = t;
			if (p.pointerEnter != null)
				for (Transform t = p.pointerEnter.transform; t != null && t != common; t = t.parent)
				{
					ExecuteEvents.Execute(t.gameObject, p, ExecuteEvents.pointerExitHandler);
					p.hovered.Remove(t.gameObject);
				}
			p.pointerEnter = target;
			for (Transform t = target.transform; t != null && t != common; t = t.parent)
			{
				ExecuteEvents.Execute(t.gameObject, p, ExecuteEvents.pointerEnterHandler);
				p.hovered.Add(t.gameObject);
			}
		}
	}

	/// <summary>Calls a handler interface on the enabled components of a GameObject.</summary>
	public static partial class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
		static T Cast<T>(BaseEventData d) where T : class { return d as T ?? throw new ArgumentException("Invalid type: " + d.GetType() + " passed to event expecting " + typeof(T)); }

		public static readonly EventFunction<IPointerEnterHandler> pointerEnterHandler = (h, d) => h.OnPointerEnter(Cast<PointerEventData>(d));
		public static readonly EventFunction<IPointerExitHandler> pointerExitHandler = (h, d) => h.OnPointerExit(Cast<PointerEventData>(d));
		public static readonly EventFunction<IPointerDownHandler> pointerDownHandler = (h, d) => h.OnPointerDown(Cast<PointerEventData>(d));
		public static readonly EventFunction<IPointerUpHandler> pointerUpHandler = (h, d) => h.OnPointerUp(Cast<PointerEventData>(d));
		public static readonly EventFunction<IPointerClickHandler> pointerClickHandler = (h, d) => h.OnPointerClick(Cast<PointerEventData>(d));
		public static readonly EventFunction<IInitializePotentialDragHandler> initializePotentialDragHandler = (h, d) => h.OnInitializePotentialDrag(Cast<PointerEventData>(d));
		public static readonly EventFunction<IBeginDragHandler> beginDragHandler = (h, d) => h.OnBeginDrag(Cast<PointerEventData>(d));
		public static readonly EventFunction<IDragHandler> dragHandler = (h, d) => h.OnDrag(Cast<PointerEventData>(d));
		public static readonly EventFunction<IEndDragHandler> endDragHandler = (h, d) => h.OnEndDrag(Cast<PointerEventData>(d));
		public static readonly EventFunction<IDropHandler> dropHandler = (h, d) => h.OnDrop(Cast<PointerEventData>(d));
		public static readonly EventFunction<IScrollHandler> scrollHandler = (h, d) => h.OnScroll(Cast<PointerEventData>(d));
		public static readonly EventFunction<IUpdateSelectedHandler> updateSelectedHandler = (h, d) => h.OnUpdateSelected(d);
		public static readonly EventFunction<ISelectHandler> selectHandler = (h, d) => h.OnSelect(d);
		public static readonly EventFunction<IDeselectHandler> deselectHandler = (h, d) => h.OnDeselect(d);

		static IEnumerable<T> Handlers<T>(GameObject go) where T : IEventSystemHandler
		{
			if (go == null || !go.activeInHierarchy) yield break;
			foreach (Component c in go.GetComponents<Component>())
				if (c is T h && (!(c is Behaviour b) || b.isActiveAndEnabled)) yield return h;
		}

		/// <summary>Calls the handler on each component of target that has it; true when at least one did.</summary>
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			bool any = false;
			foreach (T h in Handlers<T>(target).ToArray())
			{
				any = true;
				try { functor(h, eventData); } catch (Exception e) { Debug.LogException(e); }
			}
			return any;
		}
		/// <summary>Executes on the nearest object, from root up through its parents, that handles T; returns it.</summary>
		public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
		{
			for (Transform t = root == null ? null : root.transform; t != null; t = t.parent)
				if (Execute(t.gameObject, eventData, callbackFunction)) return t.gameObject;
			return null;
		}
		static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler { return Handlers<T>(go).Any(); }
		public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
		{
			for (Transform t = root == null ? null : root.transform; t != null; t = t.parent)
				if (CanHandleEvent<T>(t.gameObject)) return t.gameObject;
			return null;
		}
	}
}
