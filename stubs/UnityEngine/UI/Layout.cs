// Unity stand-in: UnityEngine.UI layout (horizontal and vertical layout groups, ContentSizeFitter, LayoutElement, LayoutUtility, LayoutRebuilder, CanvasScaler).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	[Serializable]
	public partial class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
		public int horizontal { get { return left + right; } }
		public int vertical { get { return top + bottom; } }
	}
}

namespace UnityEngine.UI
{
	public interface ILayoutElement
	{
		void CalculateLayoutInputHorizontal();
		void CalculateLayoutInputVertical();
		float minWidth { get; }
		float preferredWidth { get; }
		float flexibleWidth { get; }
		float minHeight { get; }
		float preferredHeight { get; }
		float flexibleHeight { get; }
		int layoutPriority { get; }
	}
	public interface ILayoutController { void SetLayoutHorizontal(); void SetLayoutVertical(); }
	public interface ILayoutGroup : ILayoutController { }
	public interface ILayoutSelfController : ILayoutController { }
	public interface ILayoutIgnorer { bool ignoreLayout { get; } }

	/// <summary>Layout sizes of a rect: per property, the value of the highest-priority enabled layout element that sets it (values below 0 count as unset).</summary>
	public static partial class LayoutUtility
	{
		internal static float GetMinSize(RectTransform rect, int axis) { return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect); }
		public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
		internal static float GetFlexibleSize(RectTransform rect, int axis) { return axis == 0 ? GetFlexibleWidth(rect) : GetFlexibleHeight(rect); }
		static float GetMinWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.minWidth, 0f); }
		static float GetPreferredWidth(RectTransform rect) { return Mathf.Max(GetLayoutProperty(rect, e => e.minWidth, 0f), GetLayoutProperty(rect, e => e.preferredWidth, 0f)); }
		static float GetFlexibleWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleWidth, 0f); }
		static float GetMinHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.minHeight, 0f); }
		static float GetPreferredHeight(RectTransform rect) { return Mathf.Max(GetLayoutProperty(rect, e => e.minHeight, 0f), GetLayoutProperty(rect, e => e.preferredHeight, 0f)); }
		static float GetFlexibleHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleHeight, 0f); }
		static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue)
		{
			if (rect == null) return 0f;
			float min = defaultValue;
			int maxPriority = int.MinValue;
			foreach (Component c in rect.GetComponents<Component>())
			{
				if (!(c is ILayoutElement e) || c is Behaviour b && !b.isActiveAndEnabled) continue;
				int priority = e.layoutPriority;
				if (priority < maxPriority) continue;
				float prop = property(e);
				if (prop < 0f) continue;
				if (priority > maxPriority) { min = prop; maxPriority = priority; }
				else if (prop > min) min = prop;
			}
			return min;
		}
	}

	/// <summary>Runs layouts: at once (ForceRebuildLayoutImmediate) or at the next canvas update for the roots marked dirty.</summary>
	public partial class LayoutRebuilder
	{
		static readonly List<RectTransform> s_Dirty = new List<RectTransform>();
		internal static bool s_Rebuilding;

		static bool Enabled(Component c) { return !(c is Behaviour b) || b.isActiveAndEnabled; }
		static bool ValidLayoutGroup(RectTransform parent) { return parent != null && parent.GetComponents<Component>().Any(c => c is ILayoutGroup && Enabled(c)); }
		static bool ValidController(RectTransform t) { return t != null && t.GetComponents<Component>().Any(c => c is ILayoutController && Enabled(c)); }

		internal static void MarkLayoutForRebuild(RectTransform rect)
		{
			if (rect == null || rect.gameObject == null) return;
			RectTransform root = rect;
			while (root.parent is RectTransform p && ValidLayoutGroup(p)) root = p;
			if (root == rect && !ValidController(root)) return;
			if (!s_Dirty.Contains(root)) s_Dirty.Add(root);
		}
		internal static void RebuildDirty()
		{
			for (int pass = 0; pass < 4 && s_Dirty.Count > 0; pass++)
			{
				RectTransform[] roots = s_Dirty.ToArray();
				s_Dirty.Clear();
				foreach (RectTransform r in roots) if (r != null && r.gameObject.activeInHierarchy) Rebuild(r);
			}
			LayoutGroup.CheckChildren();
		}
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { Rebuild(layoutRoot); }
		static void Rebuild(RectTransform root)
		{
			bool was = s_Rebuilding;
			s_Rebuilding = true;
			try
			{
				Calculate(root, e => e.CalculateLayoutInputHorizontal());
				Control(root, c => c.SetLayoutHorizontal());
				Calculate(root, e => e.CalculateLayoutInputVertical());
				Control(root, c => c.SetLayoutVertical());
			}
			finally { s_Rebuilding = was; }
		}
		static void Calculate(RectTransform rect, Action<ILayoutElement> action)
		{
			if (rect == null || !rect.gameObject.activeInHierarchy) return;
			var elements = rect.GetComponents<Component>().Where(c => c is ILayoutElement && Enabled(c)).Cast<ILayoutElement>().ToList();
			if (elements.Count == 0 && !rect.GetComponents<Component>().Any(c => c is ILayoutGroup)) return;
			for (int i = 0; i < rect.childCount; i++) Calculate(rect.GetChild(i) as RectTransform, action);
			foreach (ILayoutElement e in elements) action(e);
		}
		static void Control(RectTransform rect, Action<ILayoutController> action)
		{
			if (rect == null || !rect.gameObject.activeInHierarchy) return;
			var controllers = rect.GetComponents<Component>().Where(c => c is ILayoutController && Enabled(c)).Cast<ILayoutController>().ToList();
			if (controllers.Count == 0) return;
			foreach (ILayoutController c in controllers) if (c is ILayoutSelfController) action(c);
			foreach (ILayoutController c in controllers) if (!(c is ILayoutSelfController)) action(c);
			for (int i = 0; i < rect.childCount; i++) Control(rect.GetChild(i) as RectTransform, action);
		}
	}

	[AddComponentMenu("Layout/Layout Element", 140), RequireComponent(typeof(RectTransform)), ExecuteInEditMode]
	public partial class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
	{
		[SerializeField] bool m_IgnoreLayout;
		[SerializeField] float m_MinWidth = -1f, m_MinHeight = -1f, m_PreferredWidth = -1f, m_PreferredHeight = -1f, m_FlexibleWidth = -1f, m_FlexibleHeight = -1f;
		public virtual bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; SetDirty(); } }
		public virtual void CalculateLayoutInputHorizontal() { }
		public virtual void CalculateLayoutInputVertical() { }
		public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; SetDirty(); } }
		public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; SetDirty(); } }
		public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; SetDirty(); } }
		public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; SetDirty(); } }
		public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; SetDirty(); } }
		public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; SetDirty(); } }
		/// <summary>
		/// layoutPriority is fixed at 1 in this stub. Unity's LayoutElement has a serialized,
		/// settable layoutPriority that only defaults to 1, so there a higher value set on it can
		/// outrank other layout elements in LayoutUtility.
		/// </summary>
		public virtual int layoutPriority { get { return 1; } }
		protected override void OnEnable() { base.OnEnable(); SetDirty(); }
		protected override void OnDisable() { SetDirty(); base.OnDisable(); }
		/// <summary>
		/// Unity's LayoutElement also marks its layout dirty when its transform's parent changes.
		/// This stub has no such hook, so reparenting alone does not mark the old or new layout.
		/// </summary>
		void SetDirty() { if (IsActive()) LayoutRebuilder.MarkLayoutForRebuild(transform as RectTransform); }
	}

	/// <summary>Base of the layout groups: padding, child alignment, the children taking part, and the totals they need.</summary>
	[DisallowMultipleComponent, ExecuteInEditMode, RequireComponent(typeof(RectTransform))]
	public abstract partial class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
	{
		static readonly List<LayoutGroup> s_Groups = new List<LayoutGroup>();
		[SerializeField] RectOffset m_Padding = new RectOffset();
		[SerializeField] TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
		[NonSerialized] readonly List<RectTransform> m_RectChildren = new List<RectTransform>();
		Vector2 m_TotalMinSize, m_TotalPreferredSize, m_TotalFlexibleSize;
		int m_ChildrenKey;

		public RectOffset padding { get { return m_Padding; } set { m_Padding = value; SetDirty(); } }
		public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; SetDirty(); } }
		internal RectTransform rectTransform { get { return transform as RectTransform; } }
		internal List<RectTransform> rectChildren { get { return m_RectChildren; } }

		public virtual void CalculateLayoutInputHorizontal()
		{
			m_RectChildren.Clear();
			for (int i = 0; i < rectTransform.childCount; i++)
			{
				var rect = rectTransform.GetChild(i) as RectTransform;
				if (rect == null || !rect.gameObject.activeInHierarchy) continue;
				bool ignore = rect.GetComponents<Component>().Any(c => c is ILayoutIgnorer ig && (!(c is Behaviour b) || b.isActiveAndEnabled) && ig.ignoreLayout);
				if (!ignore) m_RectChildren.Add(rect);
			}
		}
		public abstract void CalculateLayoutInputVertical();
		public virtual float minWidth { get { return GetTotalMinSize(0); } }
		public virtual float preferredWidth { get { return GetTotalPreferredSize(0); } }
		public virtual float flexibleWidth { get { return GetTotalFlexibleSize(0); } }
		public virtual float minHeight { get { return GetTotalMinSize(1); } }
		public virtual float preferredHeight { get { return GetTotalPreferredSize(1); } }
		public virtual float flexibleHeight { get { return GetTotalFlexibleSize(1); } }
		public virtual int layoutPriority { get { return 0; } }
		public abstract void SetLayoutHorizontal();
		public abstract void SetLayoutVertical();

		internal float GetTotalMinSize(int axis) { return m_TotalMinSize[axis]; }
		internal float GetTotalPreferredSize(int axis) { return m_TotalPreferredSize[axis]; }
		internal float GetTotalFlexibleSize(int axis) { return m_TotalFlexibleSize[axis]; }
		internal float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
		{
			float required = requiredSpaceWithoutPadding + (axis == 0 ? padding.horizontal : padding.vertical);
			float surplus = rectTransform.rect.size[axis] - required;
			return (axis == 0 ? padding.left : padding.top) + surplus * GetAlignmentOnAxis(axis);
		}
		internal float GetAlignmentOnAxis(int axis) { return axis == 0 ? ((int)childAlignment % 3) * 0.5f : ((int)childAlignment / 3) * 0.5f; }
		internal void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
		{
			m_TotalMinSize[axis] = totalMin; m_TotalPreferredSize[axis] = totalPreferred; m_TotalFlexibleSize[axis] = totalFlexible;
		}
		/// <summary>
		/// This stub only moves and sizes the child. Unity's LayoutGroup also records the child's
		/// anchors, position and size as driven by the group, so the editor treats them as
		/// controlled there.
		/// </summary>
		internal void SetChildAlongAxis(RectTransform rect, int axis, float pos) { if (rect != null) rect.SetInsetAndSizeFromParentEdge(axis == 0 ? RectTransform.Edge.Left : RectTransform.Edge.Top, pos, rect.sizeDelta[axis]); }
		internal void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size) { if (rect != null) rect.SetInsetAndSizeFromParentEdge(axis == 0 ? RectTransform.Edge.Left : RectTransform.Edge.Top, pos, size); }

		protected override void OnEnable() { base.OnEnable(); s_Groups.Add(this); SetDirty(); }
		protected override void OnDisable() { s_Groups.Remove(this); LayoutRebuilder.MarkLayoutForRebuild(rectTransform); base.OnDisable(); }
		/// <summary>
		/// This stub marks the layout on every size change of its rect. Unity's LayoutGroup does so
		/// only when it is the root layout group, that is, when its parent has no layout group.
		/// </summary>
		protected override void OnRectTransformDimensionsChange() { base.OnRectTransformDimensionsChange(); SetDirty(); }
		/// <summary>
		/// While LayoutRebuilder is rebuilding, this stub drops the mark altogether. Unity's
		/// LayoutGroup instead starts a coroutine that marks the layout one frame later.
		/// </summary>
		internal void SetDirty() { if (IsActive() && !LayoutRebuilder.s_Rebuilding) LayoutRebuilder.MarkLayoutForRebuild(rectTransform); }

		/// <summary>Marks the groups whose set of active children changed since the last look (the stand-in has no children-changed message).</summary>
		internal static void CheckChildren()
		{
			foreach (LayoutGroup g in s_Groups.ToArray())
			{
				if (g == null || !g.IsActive()) continue;
				int key = 17;
				for (int i = 0; i < g.transform.childCount; i++) { Transform c = g.transform.GetChild(i); key = key * 31 + (c.gameObject.activeSelf ? c.GetInstanceID() : 0); }
				if (key != g.m_ChildrenKey) { g.m_ChildrenKey = key; g.SetDirty(); }
			}
		}
	}

	public abstract partial class HorizontalOrVerticalLayoutGroup : LayoutGroup
	{
		[SerializeField] float m_Spacing;
		[SerializeField] bool m_ChildForceExpandWidth = true, m_ChildForceExpandHeight = true, m_ChildControlWidth = true, m_ChildControlHeight = true;
		public float spacing { get { return m_Spacing; } set { m_Spacing = value; SetDirty(); } }
		public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { m_ChildForceExpandWidth = value; SetDirty(); } }
		public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { m_ChildForceExpandHeight = value; SetDirty(); } }
		public bool childControlWidth { get { return m_ChildControlWidth; } set { m_ChildControlWidth = value; SetDirty(); } }
		public bool childControlHeight { get { return m_ChildControlHeight; } set { m_ChildControlHeight = value; SetDirty(); } }

		void GetChildSizes(RectTransform child, int axis, bool controlSize, bool forceExpand, out float min, out float preferred, out float flexible)
		{
			if (!controlSize) { min = child.sizeDelta[axis]; preferred = min; flexible = 0f; }
			else { min = LayoutUtility.GetMinSize(child, axis); preferred = LayoutUtility.GetPreferredSize(child, axis); flexible = LayoutUtility.GetFlexibleSize(child, axis); }
			if (forceExpand) flexible = Mathf.Max(flexible, 1f);
		}
		internal void CalcAlongAxis(int axis, bool isVertical)
		{
			float padding = axis == 0 ? this.padding.horizontal : this.padding.vertical;
			bool control = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight, expand = axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight;
			float totalMin = padding, totalPreferred = padding, totalFlexible = 0f;
			bool alongOtherAxis = isVertical ^ (axis == 1);
			foreach (RectTransform child in rectChildren)
			{
				GetChildSizes(child, axis, control, expand, out float min, out float preferred, out float flexible);
				if (alongOtherAxis)
				{
					totalMin = Mathf.Max(min + padding, totalMin);
					totalPreferred = Mathf.Max(preferred + padding, totalPreferred);
					totalFlexible = Mathf.Max(flexible, totalFlexible);
				}
				else { totalMin += min + spacing; totalPreferred += preferred + spacing; totalFlexible += flexible; }
			}
			if (!alongOtherAxis && rectChildren.Count > 0) { totalMin -= spacing; totalPreferred -= spacing; }
			totalPreferred = Mathf.Max(totalMin, totalPreferred);
			SetLayoutInputForAxis(totalMin, totalPreferred, totalFlexible, axis);
		}
		internal void SetChildrenAlongAxis(int axis, bool isVertical)
		{
			float size = rectTransform.rect.size[axis];
			bool control = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight, expand = axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight;
			float alignment = GetAlignmentOnAxis(axis);
			if (isVertical ^ (axis == 1))
			{
				float inner = size - (axis == 0 ? padding.horizontal : padding.vertical);
				foreach (RectTransform child in rectChildren)
				{
					GetChildSizes(child, axis, control, expand, out float min, out float preferred, out float flexible);
					float required = Mathf.Clamp(inner, min, flexible > 0f ? size : preferred);
					float start = GetStartOffset(axis, required);
					if (control) SetChildAlongAxis(child, axis, start, required);
					else SetChildAlongAxis(child, axis, start + (required - child.sizeDelta[axis]) * alignment);
				}
				return;
			}
			float pos = axis == 0 ? padding.left : padding.top, flexMultiplier = 0f;
			float totalPreferred = GetTotalPreferredSize(axis), totalMin = GetTotalMinSize(axis), totalFlexible = GetTotalFlexibleSize(axis);
			float surplus = size - totalPreferred;
			if (surplus > 0f)
			{
				if (totalFlexible == 0f) pos = GetStartOffset(axis, totalPreferred - (axis == 0 ? padding.horizontal : padding.vertical));
				else if (totalFlexible > 0f) flexMultiplier = surplus / totalFlexible;
			}
			float lerp = totalMin != totalPreferred ? Mathf.Clamp01((size - totalMin) / (totalPreferred - totalMin)) : 0f;
			foreach (RectTransform child in rectChildren)
			{
				GetChildSizes(child, axis, control, expand, out float min, out float preferred, out float flexible);
				float childSize = Mathf.Lerp(min, preferred, lerp) + flexible * flexMultiplier;
				if (control) SetChildAlongAxis(child, axis, pos, childSize);
				else SetChildAlongAxis(child, axis, pos + (childSize - child.sizeDelta[axis]) * alignment);
				pos += childSize + spacing;
			}
		}
	}

	[AddComponentMenu("Layout/Horizontal Layout Group", 150)]
	public partial class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
		public override void CalculateLayoutInputHorizontal() { base.CalculateLayoutInputHorizontal(); CalcAlongAxis(0, false); }
		public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, false); }
		public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, false); }
		public override void SetLayoutVertical() { SetChildrenAlongAxis(1, false); }
	}

	[AddComponentMenu("Layout/Vertical Layout Group", 151)]
	public partial class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
		public override void CalculateLayoutInputHorizontal() { base.CalculateLayoutInputHorizontal(); CalcAlongAxis(0, true); }
		public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
		public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, true); }
		public override void SetLayoutVertical() { SetChildrenAlongAxis(1, true); }
	}

	/// <summary>Sizes its own rect to its min or preferred layout size.</summary>
	[AddComponentMenu("Layout/Content Size Fitter", 141), ExecuteInEditMode, RequireComponent(typeof(RectTransform))]
	public partial class ContentSizeFitter : UIBehaviour, ILayoutSelfController
	{
		public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }
		[SerializeField] FitMode m_HorizontalFit = FitMode.Unconstrained, m_VerticalFit = FitMode.Unconstrained;
		public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; SetDirty(); } }
		public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; SetDirty(); } }
		RectTransform rectTransform { get { return transform as RectTransform; } }
		void HandleSelfFittingAlongAxis(int axis)
		{
			FitMode fit = axis == 0 ? m_HorizontalFit : m_VerticalFit;
			if (fit == FitMode.Unconstrained) return;
			float size = fit == FitMode.MinSize ? LayoutUtility.GetMinSize(rectTransform, axis) : LayoutUtility.GetPreferredSize(rectTransform, axis);
			rectTransform.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
		}
		public virtual void SetLayoutHorizontal() { HandleSelfFittingAlongAxis(0); }
		public virtual void SetLayoutVertical() { HandleSelfFittingAlongAxis(1); }
		protected override void OnEnable() { base.OnEnable(); SetDirty(); }
		protected override void OnDisable() { LayoutRebuilder.MarkLayoutForRebuild(rectTransform); base.OnDisable(); }
		protected override void OnRectTransformDimensionsChange() { SetDirty(); }
		/// <summary>
		/// This stub skips the mark while a rebuild runs. Unity's ContentSizeFitter marks its
		/// layout whenever it is active, rebuild or not.
		/// </summary>
		void SetDirty() { if (IsActive() && !LayoutRebuilder.s_Rebuilding) LayoutRebuilder.MarkLayoutForRebuild(rectTransform); }
	}

	/// <summary>Sets its root canvas's scaleFactor each Update: constant, or from the screen against the reference resolution.</summary>
	[AddComponentMenu("Layout/Canvas Scaler", 101), ExecuteInEditMode, RequireComponent(typeof(Canvas))]
	public partial class CanvasScaler : UIBehaviour
	{
		public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
		public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
		const float kLogBase = 2f;
		[SerializeField] ScaleMode m_UiScaleMode = ScaleMode.ConstantPixelSize;
		[SerializeField] float m_ReferencePixelsPerUnit = 100f, m_ScaleFactor = 1f, m_MatchWidthOrHeight = 0f;
		[SerializeField] Vector2 m_ReferenceResolution = new Vector2(800f, 600f);
		[SerializeField] ScreenMatchMode m_ScreenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
		[NonSerialized] Canvas m_Canvas;
		[NonSerialized] float m_PrevScaleFactor = 1f, m_PrevReferencePixelsPerUnit = 100f;

		public ScaleMode uiScaleMode { get { return m_UiScaleMode; } set { m_UiScaleMode = value; } }
		public float referencePixelsPerUnit { get { return m_ReferencePixelsPerUnit; } set { m_ReferencePixelsPerUnit = value; } }
		public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = Mathf.Max(0.01f, value); } }
		public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
		public ScreenMatchMode screenMatchMode { get { return m_ScreenMatchMode; } set { m_ScreenMatchMode = value; } }
		public float matchWidthOrHeight { get { return m_MatchWidthOrHeight; } set { m_MatchWidthOrHeight = value; } }

		protected override void OnEnable() { base.OnEnable(); m_Canvas = GetComponent<Canvas>(); Handle(); }
		protected override void OnDisable() { SetScaleFactor(1f); SetReferencePixelsPerUnit(100f); base.OnDisable(); }
		protected virtual void Update() { Handle(); }
		void Handle()
		{
			// A world-space canvas is left untouched here. Unity's CanvasScaler sets that canvas's
			// dynamic and reference pixels per unit instead.
			if (m_Canvas == null || !m_Canvas.isRootCanvas || m_Canvas.renderMode == RenderMode.WorldSpace) return;
			// ConstantPhysicalSize falls through to the constant-pixel path in this stub. Unity
			// scales that mode from the screen's dpi against a chosen physical unit.
			if (m_UiScaleMode == ScaleMode.ScaleWithScreenSize) HandleScaleWithScreenSize();
			else HandleConstantPixelSize();
		}
		void HandleConstantPixelSize() { SetScaleFactor(m_ScaleFactor); SetReferencePixelsPerUnit(m_ReferencePixelsPerUnit); }
		protected virtual void HandleScaleWithScreenSize()
		{
			Vector2 screen = new Vector2(Screen.width, Screen.height);
			float scale;
			if (m_ScreenMatchMode == ScreenMatchMode.Expand) scale = Mathf.Min(screen.x / m_ReferenceResolution.x, screen.y / m_ReferenceResolution.y);
			else if (m_ScreenMatchMode == ScreenMatchMode.Shrink) scale = Mathf.Max(screen.x / m_ReferenceResolution.x, screen.y / m_ReferenceResolution.y);
			else
			{
				float logWidth = (float)Math.Log(screen.x / m_ReferenceResolution.x, kLogBase), logHeight = (float)Math.Log(screen.y / m_ReferenceResolution.y, kLogBase);
				scale = Mathf.Pow(kLogBase, Mathf.Lerp(logWidth, logHeight, m_MatchWidthOrHeight));
			}
			SetScaleFactor(scale);
			SetReferencePixelsPerUnit(m_ReferencePixelsPerUnit);
		}
		void SetScaleFactor(float scaleFactor)
		{
			if (scaleFactor == m_PrevScaleFactor || m_Canvas == null) return;
			m_Canvas.scaleFactor = scaleFactor;
			m_PrevScaleFactor = scaleFactor;
		}
		void SetReferencePixelsPerUnit(float referencePixelsPerUnit)
		{
			if (referencePixelsPerUnit == m_PrevReferencePixelsPerUnit || m_Canvas == null) return;
			m_Canvas.referencePixelsPerUnit = referencePixelsPerUnit;
			m_PrevReferencePixelsPerUnit = referencePixelsPerUnit;
		}
	}
}
