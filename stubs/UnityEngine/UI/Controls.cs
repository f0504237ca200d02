// Unity stand-in: UnityEngine.UI controls (Selectable, Button, Toggle, ToggleGroup, Slider, ScrollRect, InputField, Dropdown).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[Serializable]
	public partial struct ColorBlock
	{
		public Color normalColor { get; set; }
		public Color highlightedColor { get; set; }
		public Color pressedColor { get; set; }
		public Color disabledColor { get; set; }
		public float colorMultiplier { get; set; }
		public float fadeDuration { get; set; }
		public static ColorBlock defaultColorBlock
		{
			get
			{
				return new ColorBlock
				{
					normalColor = new Color32(255, 255, 255, 255), highlightedColor = new Color32(245, 245, 245, 255),
					pressedColor = new Color32(200, 200, 200, 255), disabledColor = new Color32(200, 200, 200, 128),
					colorMultiplier = 1f, fadeDuration = 0.1f
				};
			}
		}
	}

	/// <summary>Interactable state and its colour tint on the target graphic; selection through the event system.</summary>
	[DisallowMultipleComponent]
	public partial class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
	{
		public enum Transition { None = 0, ColorTint = 1, SpriteSwap = 2, Animation = 3 }
		enum SelectionState { Normal = 0, Highlighted = 1, Pressed = 2, Disabled = 3 }
		[SerializeField] Transition m_Transition = Transition.ColorTint;
		[SerializeField] ColorBlock m_Colors = ColorBlock.defaultColorBlock;
		[SerializeField] bool m_Interactable = true;
		[SerializeField] Graphic m_TargetGraphic;
		bool m_PointerInside, m_PointerDown, m_HasSelection;

		public Transition transition { get { return m_Transition; } set { m_Transition = value; OnSetProperty(); } }
		public ColorBlock colors { get { return m_Colors; } set { m_Colors = value; OnSetProperty(); } }
		public Graphic targetGraphic { get { return m_TargetGraphic; } set { m_TargetGraphic = value; OnSetProperty(); } }
		public Image image { get { return m_TargetGraphic as Image; } set { m_TargetGraphic = value; } }
		public AnimationTriggers animationTriggers { get; set; } = new AnimationTriggers();
		public bool interactable
		{
			get { return m_Interactable; }
			set
			{
				if (m_Interactable == value) return;
				m_Interactable = value;
				if (!m_Interactable && EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject) EventSystem.current.SetSelectedGameObject(null);
				OnSetProperty();
			}
		}
		public virtual bool IsInteractable()
		{
			// Unlike Unity, this stub does not recolour the target graphic when a parent
			// CanvasGroup's interactable flag changes. The group chain is read afresh on each
			// call, so the disabled tint only appears or clears at the next pointer, selection or
			// property event. Unity re-evaluates a Selectable as soon as its canvas groups change.
			CanvasGroup.Combined(transform, out _, out bool groups, out _);
			return groups && m_Interactable;
		}
		SelectionState currentSelectionState
		{
			get
			{
				if (!IsInteractable()) return SelectionState.Disabled;
				if (m_PointerDown) return SelectionState.Pressed;
				if (m_HasSelection || m_PointerInside) return SelectionState.Highlighted;
				return SelectionState.Normal;
			}
		}

		protected override void Awake() { if (m_TargetGraphic == null) m_TargetGraphic = GetComponent<Graphic>(); }
		protected override void OnEnable() { base.OnEnable(); DoStateTransition(currentSelectionState, true); }
		protected override void OnDisable() { m_PointerInside = m_PointerDown = m_HasSelection = false; DoStateTransition(currentSelectionState, true); base.OnDisable(); }
		void OnSetProperty() { if (isActiveAndEnabled) DoStateTransition(currentSelectionState, false); }
		void DoStateTransition(SelectionState state, bool instant)
		{
			// Only ColorTint has any effect in this stub; SpriteSwap and Animation transitions do
			// nothing. In Unity, SpriteSwap puts the state's sprite on the target Image, and
			// Animation sets the matching trigger on the Animator.
			if (m_Transition != Transition.ColorTint || m_TargetGraphic == null) return;
			Color c = state == SelectionState.Disabled ? m_Colors.disabledColor : state == SelectionState.Pressed ? m_Colors.pressedColor : state == SelectionState.Highlighted ? m_Colors.highlightedColor : m_Colors.normalColor;
			m_TargetGraphic.CrossFadeColor(c * m_Colors.colorMultiplier, instant ? 0f : m_Colors.fadeDuration, true, true);
		}
		void Evaluate() { if (IsActive()) DoStateTransition(currentSelectionState, false); }

		public virtual void Select()
		{
			if (EventSystem.current == null || EventSystem.current.alreadySelecting) return;
			EventSystem.current.SetSelectedGameObject(gameObject);
		}
		public virtual void OnPointerDown(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			if (IsInteractable() && EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject, eventData);
			m_PointerDown = true;
			Evaluate();
		}
		public virtual void OnPointerUp(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			m_PointerDown = false;
			Evaluate();
		}
		public virtual void OnPointerEnter(PointerEventData eventData) { m_PointerInside = true; Evaluate(); }
		public virtual void OnPointerExit(PointerEventData eventData) { m_PointerInside = false; Evaluate(); }
		public virtual void OnSelect(BaseEventData eventData) { m_HasSelection = true; Evaluate(); }
		public virtual void OnDeselect(BaseEventData eventData) { m_HasSelection = false; Evaluate(); }
	}

	[Serializable]
	public partial class AnimationTriggers
	{
		public string normalTrigger { get; set; } = "Normal";
		public string disabledTrigger { get; set; } = "Disabled";
	}

	[AddComponentMenu("UI/Button", 30)]
	public partial class Button : Selectable, IPointerClickHandler
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }
		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
		public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
		void Press() { if (IsActive() && IsInteractable()) m_OnClick.Invoke(); }
		public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Press(); }
	}

	[AddComponentMenu("UI/Toggle", 31), RequireComponent(typeof(RectTransform))]
	public partial class Toggle : Selectable, IPointerClickHandler
	{
		[Serializable] public class ToggleEvent : UnityEvent<bool> { }
		public Graphic graphic;
		[SerializeField] ToggleGroup m_Group;
		public ToggleEvent onValueChanged = new ToggleEvent();
		[SerializeField] bool m_IsOn;

		public ToggleGroup group { get { return m_Group; } set { m_Group = value; SetToggleGroup(m_Group, true); PlayEffect(true); } }
		public bool isOn { get { return m_IsOn; } set { Set(value); } }

		protected override void OnEnable() { base.OnEnable(); SetToggleGroup(m_Group, false); PlayEffect(true); }
		protected override void OnDisable() { SetToggleGroup(null, false); base.OnDisable(); }
		void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
		{
			ToggleGroup old = m_Group;
			if (m_Group != null) m_Group.UnregisterToggle(this);
			if (setMemberValue) m_Group = newGroup;
			if (newGroup != null && IsActive()) newGroup.RegisterToggle(this);
			if (newGroup != null && newGroup != old && isOn && IsActive()) newGroup.NotifyToggleOn(this);
		}
		void Set(bool value) { Set(value, true); }
		void Set(bool value, bool sendCallback)
		{
			if (m_IsOn == value) return;
			m_IsOn = value;
			// Unity also requires the ToggleGroup to be active and enabled before the group rule
			// applies. This stub skips that check, so a toggle in a disabled group still switches
			// its registered siblings off, or is forced back on when the group forbids switching
			// off.
			if (m_Group != null && IsActive() && (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff)))
			{
				m_IsOn = true;
				m_Group.NotifyToggleOn(this);
			}
			PlayEffect(false);
			if (sendCallback) onValueChanged.Invoke(m_IsOn);
		}
		void PlayEffect(bool instant) { if (graphic != null) graphic.CrossFadeAlpha(m_IsOn ? 1f : 0f, instant ? 0f : 0.1f, true); }
		void InternalToggle() { if (IsActive() && IsInteractable()) isOn = !isOn; }
		public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) InternalToggle(); }
	}

	[AddComponentMenu("UI/Toggle Group", 32), DisallowMultipleComponent]
	public partial class ToggleGroup : UIBehaviour
	{
		[SerializeField] bool m_AllowSwitchOff;
		readonly List<Toggle> m_Toggles = new List<Toggle>();
		public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }
		internal void NotifyToggleOn(Toggle toggle)
		{
			if (toggle == null || !m_Toggles.Contains(toggle)) throw new ArgumentException(string.Format("Toggle {0} is not part of ToggleGroup {1}", toggle, this));
			foreach (Toggle t in m_Toggles.ToArray()) if (t != toggle) t.isOn = false;
		}
		internal void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }
		internal void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }
		public bool AnyTogglesOn() { return m_Toggles.Find(t => t.isOn) != null; }
		public void SetAllTogglesOff()
		{
			bool old = m_AllowSwitchOff;
			m_AllowSwitchOff = true;
			foreach (Toggle t in m_Toggles.ToArray()) t.isOn = false;
			m_AllowSwitchOff = old;
		}
	}

	/// <summary>A value between minValue and maxValue (whole numbers if asked); a change raises onValueChanged.</summary>
	[AddComponentMenu("UI/Slider", 33), RequireComponent(typeof(RectTransform))]
	public partial class Slider : Selectable
	{
		public enum Direction { LeftToRight = 0, RightToLeft = 1, BottomToTop = 2, TopToBottom = 3 }
		[Serializable] public class SliderEvent : UnityEvent<float> { }
		[SerializeField] Direction m_Direction = Direction.LeftToRight;
		[SerializeField] float m_MinValue = 0f, m_MaxValue = 1f;
		[SerializeField] bool m_WholeNumbers;
		[SerializeField] float m_Value;
		[SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

		public Direction direction { get { return m_Direction; } set { m_Direction = value; } }
		public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value); } }
		public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value); } }
		public bool wholeNumbers { get { return m_WholeNumbers; } set { m_WholeNumbers = value; Set(m_Value); } }
		public virtual float value { get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; } set { Set(value); } }
		public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		void Set(float input)
		{
			float v = Mathf.Clamp(input, m_MinValue, m_MaxValue);
			if (m_WholeNumbers) v = Mathf.Round(v);
			if (m_Value == v) return;
			// The new value is only stored and reported here; this stub has no fill or handle
			// rectangles and no pointer or drag handling. Unity's Slider also moves its fill and
			// handle at this point and sets the value from clicks and drags.
			m_Value = v;
			m_OnValueChanged.Invoke(v);
		}
	}

	/// <summary>
	/// Scrolling of content inside a viewport as Unity does it: drag (with elastic over-stretch), inertia and elastic
	/// return in LateUpdate, normalized positions from the content's bounds in the viewport, onValueChanged when they move.
	/// </summary>
	[AddComponentMenu("UI/Scroll Rect", 37), ExecuteInEditMode, DisallowMultipleComponent, RequireComponent(typeof(RectTransform))]
	public partial class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
	{
		public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
		[Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
		[SerializeField] RectTransform m_Content, m_Viewport;
		[SerializeField] bool m_Horizontal = true, m_Vertical = true, m_Inertia = true;
		[SerializeField] MovementType m_MovementType = MovementType.Elastic;
		[SerializeField] float m_Elasticity = 0.1f, m_DecelerationRate = 0.135f, m_ScrollSensitivity = 1f;
		[SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
		Vector2 m_PointerStartLocalCursor, m_ContentStartPosition, m_Velocity, m_PrevPosition;
		Bounds m_ContentBounds, m_ViewBounds, m_PrevContentBounds, m_PrevViewBounds;
		bool m_Dragging;

		public RectTransform content { get { return m_Content; } set { m_Content = value; } }
		public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
		public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
		public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
		public float decelerationRate { get { return m_DecelerationRate; } set { m_DecelerationRate = value; } }
		public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
		RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : transform as RectTransform; } }

		public Vector2 normalizedPosition
		{
			get { return new Vector2(GetNormalized(0), GetNormalized(1)); }
			set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
		}
		public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalizedPosition(value, 1); } }
		float GetNormalized(int axis)
		{
			UpdateBounds();
			if (m_ContentBounds.size[axis] <= m_ViewBounds.size[axis] || Mathf.Approximately(m_ContentBounds.size[axis], m_ViewBounds.size[axis]))
				return m_ViewBounds.min[axis] > m_ContentBounds.min[axis] ? 1f : 0f;
			return (m_ViewBounds.min[axis] - m_ContentBounds.min[axis]) / (m_ContentBounds.size[axis] - m_ViewBounds.size[axis]);
		}
		void SetNormalizedPosition(float value, int axis)
		{
			if (m_Content == null) return;
			UpdateBounds();
			float hidden = m_ContentBounds.size[axis] - m_ViewBounds.size[axis];
			float contentMin = m_ViewBounds.min[axis] - value * hidden;
			Vector3 local = m_Content.localPosition;
			float newLocal = local[axis] + contentMin - m_ContentBounds.min[axis];
			if (Mathf.Abs(local[axis] - newLocal) > 0.01f)
			{
				local[axis] = newLocal;
				m_Content.localPosition = local;
				m_Velocity[axis] = 0f;
				UpdateBounds();
			}
		}
		public void StopMovement() { m_Velocity = Vector2.zero; }

		protected override void OnEnable() { base.OnEnable(); UpdateBounds(); UpdatePrevData(); }
		protected override void OnDisable() { m_Dragging = false; m_Velocity = Vector2.zero; base.OnDisable(); }

		public virtual void OnInitializePotentialDrag(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) m_Velocity = Vector2.zero; }
		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
			UpdateBounds();
			m_PointerStartLocalCursor = Vector2.zero;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
			m_ContentStartPosition = m_Content.anchoredPosition;
			m_Dragging = true;
		}
		public virtual void OnEndDrag(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) m_Dragging = false; }
		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out Vector2 localCursor)) return;
			UpdateBounds();
			Vector2 position = m_ContentStartPosition + (localCursor - m_PointerStartLocalCursor);
			Vector2 offset = CalculateOffset(position - m_Content.anchoredPosition);
			position += offset;
			if (m_MovementType == MovementType.Elastic)
			{
				if (offset.x != 0f) position.x -= RubberDelta(offset.x, m_ViewBounds.size.x);
				if (offset.y != 0f) position.y -= RubberDelta(offset.y, m_ViewBounds.size.y);
			}
			SetContentAnchoredPosition(position);
		}
		public virtual void OnScroll(PointerEventData data)
		{
			if (!IsActive()) return;
			UpdateBounds();
			Vector2 delta = data.scrollDelta;
			delta.y *= -1f;
			if (m_Vertical && !m_Horizontal) { if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y)) delta.y = delta.x; delta.x = 0f; }
			if (m_Horizontal && !m_Vertical) { if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x)) delta.x = delta.y; delta.y = 0f; }
			Vector2 position = m_Content.anchoredPosition + delta * m_ScrollSensitivity;
			if (m_MovementType == MovementType.Clamped) position += CalculateOffset(position - m_Content.anchoredPosition);
			SetContentAnchoredPosition(position);
			UpdateBounds();
		}
		void SetContentAnchoredPosition(Vector2 position)
		{
			if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
			if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
			if (position != m_Content.anchoredPosition) { m_Content.anchoredPosition = position; UpdateBounds(); }
		}

		protected virtual void LateUpdate()
		{
			if (m_Content == null) return;
			UpdateBounds();
			float dt = Time.unscaledDeltaTime;
			Vector2 offset = CalculateOffset(Vector2.zero);
			if (!m_Dragging && (offset != Vector2.zero || m_Velocity != Vector2.zero))
			{
				Vector2 position = m_Content.anchoredPosition;
				for (int axis = 0; axis < 2; axis++)
				{
					if (m_MovementType == MovementType.Elastic && offset[axis] != 0f)
					{
						float speed = m_Velocity[axis];
						position[axis] = Mathf.SmoothDamp(m_Content.anchoredPosition[axis], m_Content.anchoredPosition[axis] + offset[axis], ref speed, m_Elasticity, Mathf.Infinity, dt);
						if (Mathf.Abs(speed) < 1f) speed = 0f;
						m_Velocity[axis] = speed;
					}
					else if (m_Inertia)
					{
						m_Velocity[axis] *= Mathf.Pow(m_DecelerationRate, dt);
						if (Mathf.Abs(m_Velocity[axis]) < 1f) m_Velocity[axis] = 0f;
						position[axis] += m_Velocity[axis] * dt;
					}
					else m_Velocity[axis] = 0f;
				}
				if (m_MovementType == MovementType.Clamped) position += CalculateOffset(position - m_Content.anchoredPosition);
				SetContentAnchoredPosition(position);
			}
			if (m_Dragging && m_Inertia && dt > 0f)
			{
				Vector2 newVelocity = (m_Content.anchoredPosition - m_PrevPosition) / dt;
				m_Velocity = Vector2.Lerp(m_Velocity, newVelocity, dt * 10f);
			}
			if (m_ViewBounds != m_PrevViewBounds || m_ContentBounds != m_PrevContentBounds || m_Content.anchoredPosition != m_PrevPosition)
			{
				// Only onValueChanged is raised here, because this stub has no scrollbars. Unity's
				// ScrollRect also updates the sizes and values of any attached horizontal and
				// vertical scrollbars.
				m_OnValueChanged.Invoke(normalizedPosition);
				UpdatePrevData();
			}
		}
		void UpdatePrevData()
		{
			m_PrevPosition = m_Content == null ? Vector2.zero : m_Content.anchoredPosition;
			m_PrevViewBounds = m_ViewBounds;
			m_PrevContentBounds = m_ContentBounds;
		}
		static float RubberDelta(float overStretching, float viewSize)
		{
			return (1f - (1f / ((Mathf.Abs(overStretching) * 0.55f / viewSize) + 1f))) * viewSize * Mathf.Sign(overStretching);
		}
		/// <summary>The view's rect and the content's rect in view space; content smaller than the view is grown to it around its pivot.</summary>
		void UpdateBounds()
		{
			RectTransform view = viewRect;
			m_ViewBounds = view == null ? new Bounds() : new Bounds(view.rect.center, view.rect.size);
			if (m_Content == null || view == null) { m_ContentBounds = new Bounds(); return; }
			var corners = new Vector3[4];
			m_Content.GetWorldCorners(corners);
			Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
			foreach (Vector3 w in corners) { Vector3 p = view.InverseTransformPoint(w); min = Vector3.Min(min, p); max = Vector3.Max(max, p); }
			var b = new Bounds(min, Vector3.zero);
			b.Encapsulate(max);
			Vector3 size = b.size, center = b.center;
			Vector2 excess = (Vector2)m_ViewBounds.size - (Vector2)size;
			if (excess.x > 0f) { center.x -= excess.x * (m_Content.pivot.x - 0.5f); size.x = m_ViewBounds.size.x; }
			if (excess.y > 0f) { center.y -= excess.y * (m_Content.pivot.y - 0.5f); size.y = m_ViewBounds.size.y; }
			b.size = size; b.center = center;
			m_ContentBounds = b;
		}
		Vector2 CalculateOffset(Vector2 delta)
		{
			Vector2 offset = Vector2.zero;
			if (m_MovementType == MovementType.Unrestricted) return offset;
			Vector2 min = m_ContentBounds.min, max = m_ContentBounds.max;
			if (m_Horizontal)
			{
				min.x += delta.x; max.x += delta.x;
				if (min.x > m_ViewBounds.min.x) offset.x = m_ViewBounds.min.x - min.x;
				else if (max.x < m_ViewBounds.max.x) offset.x = m_ViewBounds.max.x - max.x;
			}
			if (m_Vertical)
			{
				min.y += delta.y; max.y += delta.y;
				if (max.y < m_ViewBounds.max.y) offset.y = m_ViewBounds.max.y - max.y;
				else if (min.y > m_ViewBounds.min.y) offset.y = m_ViewBounds.min.y - min.y;
			}
			return offset;
		}
	}

	/// <summary>An editable text: setting text (one line unless multi-line, cut to characterLimit) shows it and raises onValueChanged; ending the edit raises onEndEdit.</summary>
	[AddComponentMenu("UI/Input Field", 31)]
	public partial class InputField : Selectable, IPointerClickHandler
	{
		public enum LineType { SingleLine = 0, MultiLineSubmit = 1, MultiLineNewline = 2 }
		[Serializable] public class SubmitEvent : UnityEvent<string> { }
		[Serializable] public class OnChangeEvent : UnityEvent<string> { }
		[SerializeField] Text m_TextComponent;
		[SerializeField] Graphic m_Placeholder;
		[SerializeField] string m_Text = string.Empty;
		[SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();
		[SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
		bool m_Focused;

		public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; UpdateLabel(); } }
		public Graphic placeholder { get { return m_Placeholder; } set { m_Placeholder = value; UpdateLabel(); } }
		public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
		public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public int characterLimit { get; set; }
		public LineType lineType { get; set; }
		public bool readOnly { get; set; }
		public bool isFocused { get { return m_Focused; } }
		public string text
		{
			get { return m_Text; }
			set
			{
				value = value ?? "";
				if (lineType == LineType.SingleLine) value = value.Replace("\n", "").Replace("\r", "");
				if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
				if (m_Text == value) return;
				m_Text = value;
				UpdateLabel();
				m_OnValueChanged.Invoke(m_Text);
			}
		}
		void UpdateLabel()
		{
			if (m_TextComponent != null) m_TextComponent.text = m_Text;
			if (m_Placeholder != null) m_Placeholder.enabled = string.IsNullOrEmpty(m_Text);
		}
		protected override void OnEnable() { base.OnEnable(); UpdateLabel(); }
		protected override void OnDisable() { m_Focused = false; base.OnDisable(); }
		/// <summary>
		/// Focus is only a flag in this stub: no key is ever read, and the text changes only
		/// through the text property. Unity's InputField instead activates on its next update and
		/// then edits its text from keyboard input.
		/// </summary>
		public void ActivateInputField() { if (IsActive() && IsInteractable() && !readOnly) m_Focused = true; }
		public void DeactivateInputField()
		{
			if (!m_Focused) return;
			m_Focused = false;
			m_OnEndEdit.Invoke(m_Text);
		}
		public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) ActivateInputField(); }
		public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); base.OnDeselect(eventData); }
	}

	/// <summary>A choice among options; setting value (clamped to the options) shows the option's text and image and raises onValueChanged.</summary>
	[AddComponentMenu("UI/Dropdown", 35), RequireComponent(typeof(RectTransform))]
	/// <summary>
	/// A click opens the list: a copy of the template named "Dropdown List" beside it, holding one copy of the
	/// template's item (its Toggle, labelled by its Text) per option, stacked down from the item, the current value
	/// checked. Clicking an item sets the value (onValueChanged when it differs) and closes the list.
	/// </summary>
	public partial class Dropdown : Selectable, IPointerClickHandler
	{
		[Serializable] public class OptionData
		{
			public OptionData(string text) { this.text = text; }
			public OptionData(Sprite image) { this.image = image; }
			public string text { get; set; }
			public Sprite image { get; set; }
		}
		[Serializable] public class DropdownEvent : UnityEvent<int> { }
		[SerializeField] RectTransform m_Template;
		[SerializeField] Text m_CaptionText;
		[SerializeField] Image m_CaptionImage;
		[SerializeField] int m_Value;
		[SerializeField] List<OptionData> m_Options = new List<OptionData>();
		[SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();

		public RectTransform template { get { return m_Template; } set { m_Template = value; } }
		public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; RefreshShownValue(); } }
		public Image captionImage { get { return m_CaptionImage; } set { m_CaptionImage = value; RefreshShownValue(); } }
		public List<OptionData> options { get { return m_Options; } set { m_Options = value; RefreshShownValue(); } }
		public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public int value
		{
			get { return m_Value; }
			set
			{
				int v = Mathf.Clamp(value, 0, options.Count - 1);
				if (m_Value == v || options.Count == 0) return;
				m_Value = v;
				RefreshShownValue();
				m_OnValueChanged.Invoke(m_Value);
			}
		}
		public void RefreshShownValue()
		{
			OptionData data = m_Value >= 0 && m_Value < options.Count ? options[m_Value] : new OptionData((string)null);
			if (m_CaptionText != null) m_CaptionText.text = data.text ?? "";
			if (m_CaptionImage != null) { m_CaptionImage.sprite = data.image; m_CaptionImage.enabled = data.image != null; }
		}
		public void AddOptions(List<string> options) { foreach (string s in options) this.options.Add(new OptionData(s)); RefreshShownValue(); }
		public void ClearOptions() { options.Clear(); m_Value = 0; RefreshShownValue(); }
		protected internal override Object CloneForInstantiate()
		{
			var copy = (Dropdown)base.CloneForInstantiate();
			copy.m_Options = new List<OptionData>(m_Options);
			return copy;
		}
		protected override void OnEnable() { base.OnEnable(); RefreshShownValue(); }

		GameObject m_List;

		public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Show(); }

		public void Show()
		{
			if (!IsActive() || !IsInteractable() || m_List != null) return;
			Toggle proto = m_Template != null ? m_Template.GetComponentInChildren<Toggle>(true) : null;
			if (proto == null) { Debug.LogError("The dropdown template is not valid. The template must have a child GameObject with a Toggle component.", this); return; }
			// This stub creates no blocker, so a click outside the open list leaves it open. Unity
			// also gives the list its own sorting canvas and puts a full-screen blocker under the
			// root canvas; a click on the blocker hides the list.
			m_List = Instantiate(m_Template.gameObject, m_Template.parent, false);
			m_List.name = "Dropdown List";
			m_List.SetActive(true);
			proto = m_List.GetComponentInChildren<Toggle>(true);
			var at = (RectTransform)proto.transform;
			for (int i = 0; i < options.Count; i++)
			{
				Toggle item = Instantiate(proto, at.parent, false);
				item.gameObject.SetActive(true);
				item.name = "Item " + i + (options[i].text != null ? ": " + options[i].text : "");
				((RectTransform)item.transform).anchoredPosition = at.anchoredPosition - new Vector2(0f, i * at.rect.height);
				Text label = item.GetComponentInChildren<Text>(true);
				if (label != null) label.text = options[i].text ?? "";
				item.isOn = i == m_Value;
				int index = i;
				item.onValueChanged = new Toggle.ToggleEvent();
				item.onValueChanged.AddListener(on => { value = index; Hide(); });
			}
			proto.gameObject.SetActive(false);
		}

		public void Hide()
		{
			if (m_List == null) return;
			// The list is destroyed at once in this stub. Unity fades the list out first, removes
			// the blocker, destroys the list after the fade, and then selects the dropdown again.
			Destroy(m_List);
			m_List = null;
		}
	}
}
