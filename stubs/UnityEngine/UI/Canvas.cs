// Unity stand-in: RectTransform, Canvas, CanvasGroup, CanvasRenderer, RectTransformUtility, Sprite and Font.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

	/// <summary>
	/// A Transform with a rectangle placed against its parent's rectangle by anchors, pivot and size. The position
	/// lives in localPosition (anchoredPosition is read from it); changing the rectangle keeps the anchored
	/// positions of this object and of its descendants, as in Unity.
	/// </summary>
	public sealed partial class RectTransform : Transform
	{
		public enum Axis { Horizontal = 0, Vertical = 1 }
		public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
		public delegate void ReapplyDrivenProperties(RectTransform driven);
		public static event ReapplyDrivenProperties reapplyDrivenProperties;

		Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f), m_SizeDelta = new Vector2(100f, 100f), m_Pivot = new Vector2(0.5f, 0.5f);

		Rect ParentRect() { return parent is RectTransform p ? p.rect : default(Rect); }
		Vector2 AnchorReference()
		{
			Rect pr = ParentRect();
			Vector2 min = pr.position + Vector2.Scale(pr.size, m_AnchorMin), max = pr.position + Vector2.Scale(pr.size, m_AnchorMax);
			return new Vector2(Mathf.LerpUnclamped(min.x, max.x, m_Pivot.x), Mathf.LerpUnclamped(min.y, max.y, m_Pivot.y));
		}

		public Rect rect
		{
			get
			{
				Vector2 size = Vector2.Scale(ParentRect().size, m_AnchorMax - m_AnchorMin) + m_SizeDelta;
				return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
			}
		}
		public Vector2 anchoredPosition
		{
			get { return (Vector2)localPosition - AnchorReference(); }
			set { Vector2 r = AnchorReference(); localPosition = new Vector3(value.x + r.x, value.y + r.y, localPosition.z); }
		}
		public Vector3 anchoredPosition3D
		{
			get { Vector2 a = anchoredPosition; return new Vector3(a.x, a.y, localPosition.z); }
			set { anchoredPosition = value; Vector3 l = localPosition; l.z = value.z; localPosition = l; }
		}
		public Vector2 anchorMin { get { return m_AnchorMin; } set { KeepAnchored(() => m_AnchorMin = value); } }
		public Vector2 anchorMax { get { return m_AnchorMax; } set { KeepAnchored(() => m_AnchorMax = value); } }
		public Vector2 sizeDelta { get { return m_SizeDelta; } set { KeepAnchored(() => m_SizeDelta = value); } }
		public Vector2 pivot { get { return m_Pivot; } set { KeepAnchored(() => m_Pivot = value); } }
		public Vector2 offsetMin
		{
			get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
			set { Vector2 o = value - offsetMin; sizeDelta = m_SizeDelta - o; anchoredPosition += Vector2.Scale(o, Vector2.one - m_Pivot); }
		}
		public Vector2 offsetMax
		{
			get { return anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
			set { Vector2 o = value - offsetMax; sizeDelta = m_SizeDelta + o; anchoredPosition += Vector2.Scale(o, m_Pivot); }
		}

		/// <summary>
		/// Applies a change (to the rectangle, or of parent), keeping the anchored positions of this object and its
		/// descendants, and tells the UI components whose size changed.
		/// </summary>
		internal void KeepAnchored(Action change)
		{
			var kept = new List<(RectTransform t, Vector2 pos, Vector2 size)>();
			foreach (Transform t in SelfAndDescendants())
				if (t is RectTransform r) kept.Add((r, r.anchoredPosition, r.rect.size));
			change();
			foreach (var k in kept)
			{
				k.t.anchoredPosition = k.pos;
				if (k.t.rect.size != k.size && k.t.gameObject != null)
					foreach (UIBehaviour b in k.t.gameObject.GetComponents<UIBehaviour>())
						if (b.isActiveAndEnabled) b.SendRectTransformDimensionsChange();
			}
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			int i = (int)axis;
			Vector2 sd = m_SizeDelta;
			sd[i] = size - ParentRect().size[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
			sizeDelta = sd;
		}
		public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
		{
			int axis = edge == Edge.Top || edge == Edge.Bottom ? 1 : 0;
			bool end = edge == Edge.Top || edge == Edge.Right;
			Vector2 min = m_AnchorMin, max = m_AnchorMax, sd = m_SizeDelta;
			min[axis] = max[axis] = end ? 1f : 0f;
			sd[axis] = size;
			KeepAnchored(() => { m_AnchorMin = min; m_AnchorMax = max; m_SizeDelta = sd; });
			Vector2 a = anchoredPosition;
			a[axis] = end ? -inset - size * (1f - m_Pivot[axis]) : inset + size * m_Pivot[axis];
			anchoredPosition = a;
		}
		void GetLocalCorners(Vector3[] fourCornersArray)
		{
			Rect r = rect;
			fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
			fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
			fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
			fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
		}
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			GetLocalCorners(fourCornersArray);
			for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
		}
	}

	/// <summary>
	/// A canvas. A root canvas in screen space drives its RectTransform to cover the screen (size = screen / scaleFactor):
	/// overlay canvases sit in pixel coordinates, camera canvases at planeDistance in front of their camera.
	/// Once a frame (LateUpdate of the first canvas) dirty layouts are rebuilt, RectMask2Ds clip, dirty meshes are rebuilt
	/// and willRenderCanvases is raised. (A MonoBehaviour here, so that the player loop gives it LateUpdate.)
	/// </summary>
	public sealed partial class Canvas : MonoBehaviour
	{
		public delegate void WillRenderCanvases();
		public static event WillRenderCanvases willRenderCanvases;

		RenderMode m_RenderMode;
		Camera m_Camera;
		float m_ScaleFactor = 1f;
		public RenderMode renderMode { get { return m_RenderMode; } set { m_RenderMode = value; Drive(); } }
		public Camera worldCamera { get { return m_Camera; } set { m_Camera = value; Drive(); } }
		public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = value > 0f ? value : 1f; Drive(); } }
		public float referencePixelsPerUnit { get; set; } = 100f;
		public float planeDistance { get; set; } = 100f;
		public bool overrideSorting { get; set; }
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public int targetDisplay { get; set; }
		public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }

		public Canvas rootCanvas
		{
			get
			{
				Canvas root = this;
				for (Transform t = transform.parent; t != null; t = t.parent)
				{
					Canvas c = t.GetComponent<Canvas>();
					if (c != null && c.enabled) root = c;
				}
				return root;
			}
		}
		public bool isRootCanvas { get { return rootCanvas == this; } }
		/// <summary>Draw order of root canvases: by sorting order, then by order of creation.</summary>
		public int renderOrder
		{
			get
			{
				int n = 0;
				foreach (Canvas c in s_Canvases) if (c.isRootCanvas && (c.sortingOrder < sortingOrder || c.sortingOrder == sortingOrder && c.GetInstanceID() < GetInstanceID())) n++;
				return n;
			}
		}

		static readonly List<Canvas> s_Canvases = new List<Canvas>();
		static int s_LastUpdate = -1;
		void OnEnable() { if (!s_Canvases.Contains(this)) s_Canvases.Add(this); Drive(); }
		void OnDisable() { s_Canvases.Remove(this); }
		void LateUpdate() { if (s_LastUpdate != Time.frameCount) { s_LastUpdate = Time.frameCount; ForceUpdateCanvases(); } }

		internal void Drive()
		{
			if (gameObject == null || !(transform is RectTransform rt) || m_RenderMode == RenderMode.WorldSpace || !isRootCanvas) return;
			float w = Screen.width / m_ScaleFactor, h = Screen.height / m_ScaleFactor;
			if (rt.anchorMin != Vector2.zero) rt.anchorMin = Vector2.zero;
			if (rt.anchorMax != Vector2.zero) rt.anchorMax = Vector2.zero;
			if (rt.pivot != new Vector2(0.5f, 0.5f)) rt.pivot = new Vector2(0.5f, 0.5f);
			if (rt.sizeDelta != new Vector2(w, h)) rt.sizeDelta = new Vector2(w, h);
			Camera cam = m_Camera;
			if (m_RenderMode == RenderMode.ScreenSpaceOverlay || cam == null)
			{
				rt.position = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
				rt.rotation = Quaternion.identity;
				rt.localScale = new Vector3(m_ScaleFactor, m_ScaleFactor, m_ScaleFactor);
				return;
			}
			float d = planeDistance;
			float frustumHeight = cam.orthographic ? cam.orthographicSize * 2f : 2f * d * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
			float s = frustumHeight / h;
			rt.rotation = cam.transform.rotation;
			rt.position = cam.transform.position + cam.transform.forward * d;
			rt.localScale = new Vector3(s, s, s);
		}

		/// <summary>Drives the root canvases, rebuilds dirty layouts, clips, rebuilds dirty meshes and raises willRenderCanvases.</summary>
		public static void ForceUpdateCanvases()
		{
			foreach (Canvas c in s_Canvases.ToArray()) if (c != null) c.Drive();
			UI.LayoutRebuilder.RebuildDirty();
			UI.RectMask2D.ClipAll();
			UI.Graphic.RebuildDirty();
			willRenderCanvases?.Invoke();
		}
	}

	[Flags] public enum AdditionalCanvasShaderChannels { None = 0, TexCoord1 = 1, TexCoord2 = 2, TexCoord3 = 4, Normal = 8, Tangent = 16 }

	public interface ICanvasRaycastFilter { bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera); }

	public sealed partial class CanvasGroup : Behaviour, ICanvasRaycastFilter
	{
		public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return blocksRaycasts; }
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
		public bool ignoreParentGroups { get; set; }

		/// <summary>Alpha, interactable and blocksRaycasts combined over the enabled groups from t up to the first that ignores its parents.</summary>
		internal static void Combined(Transform t, out float alpha, out bool interactable, out bool blocksRaycasts)
		{
			alpha = 1f; interactable = true; blocksRaycasts = true;
			for (; t != null; t = t.parent)
			{
				bool stop = false;
				foreach (CanvasGroup g in t.GetComponents<CanvasGroup>())
				{
					if (!g.enabled) continue;
					alpha *= g.alpha; interactable &= g.interactable; blocksRaycasts &= g.blocksRaycasts;
					stop |= g.ignoreParentGroups;
				}
				if (stop) break;
			}
		}
	}

	/// <summary>What a Graphic draws: its colour, alpha and clip rectangle are kept as data.</summary>
	public sealed partial class CanvasRenderer : Component
	{
		Color m_Color = Color.white;
		float m_Alpha = 1f;
		public bool cull { get; set; }
		public Rect clipRect { get; private set; }
		public bool hasRectClipping { get; private set; }
		public void SetColor(Color color) { m_Color = color; }
		public Color GetColor() { return m_Color; }
		public void SetAlpha(float alpha) { m_Alpha = alpha; }
		public float GetAlpha() { return m_Alpha; }
		public void EnableRectClipping(Rect rect) { clipRect = rect; hasRectClipping = true; }
		public void DisableRectClipping() { hasRectClipping = false; }
	}

	public static partial class RectTransformUtility
	{
		static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
		{
			if (cam != null) return cam.ScreenPointToRay(screenPos);
			return new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
		}
		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			worldPoint = Vector3.zero;
			Ray ray = ScreenPointToRay(cam, screenPoint);
			Vector3 n = rect.rotation * Vector3.back;
			float denom = Vector3.Dot(ray.direction, n);
			if (Mathf.Approximately(denom, 0f)) return false;
			float dist = Vector3.Dot(rect.position - ray.origin, n) / denom;
			if (dist < 0f) return false;
			worldPoint = ray.GetPoint(dist);
			return true;
		}
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = Vector2.zero;
			if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out Vector3 world)) return false;
			localPoint = rect.InverseTransformPoint(world);
			return true;
		}
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) { return RectangleContainsScreenPoint(rect, screenPoint, null); }
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			return rect != null && ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 local) && rect.rect.Contains(local);
		}
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
		}
	}

	public sealed partial class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Rect textureRect { get { return rect; } }
		/// <summary>The pivot in pixels from the rect's bottom-left corner.</summary>
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100f;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
		{
			return new Sprite { texture = texture, rect = rect, pivot = Vector2.Scale(pivot, rect.size), pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
		}
	}

	public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
	public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
	public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

	/// <summary>A font. Dynamic: glyph sizes are estimated (see TextGenerator).</summary>
	public sealed partial class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
		public int fontSize { get; set; } = 16;
		public Material material { get; set; }
	}

	public partial struct TextGenerationSettings
	{
		public Font font;
		public int fontSize;
		public float lineSpacing;
		public bool richText;
		public float scaleFactor;
		public HorizontalWrapMode horizontalOverflow;
		public Vector2 generationExtents;
	}

	/// <summary>
	/// Text layout by estimate, in pixels (sizes times scaleFactor): a character as wide as half the font size, a
	/// full-width one (CJK, kana, hangul, full-width forms) as wide as the size; lines as high as 1.15 times the
	/// size, spaced by lineSpacing; wrapping at spaces (or anywhere for full-width text) when horizontalOverflow is
	/// Wrap and the extents have a width. Rich-text tags take no room when richText is set.
	/// </summary>
	public sealed partial class TextGenerator
	{
		const float LineHeightFactor = 1.15f;

		public float GetPreferredWidth(string str, TextGenerationSettings settings)
		{
			settings.horizontalOverflow = HorizontalWrapMode.Overflow;
			settings.generationExtents = Vector2.zero;
			return Layout(str, settings, out _);
		}
		public float GetPreferredHeight(string str, TextGenerationSettings settings)
		{
			Layout(str, settings, out float h);
			return h;
		}

		static bool IsWide(char c)
		{
			return c >= 0x1100 && (c <= 0x115F || c >= 0x2E80 && c <= 0xA4CF || c >= 0xAC00 && c <= 0xD7A3 || c >= 0xF900 && c <= 0xFAFF || c >= 0xFE30 && c <= 0xFE4F || c >= 0xFF00 && c <= 0xFF60 || c >= 0xFFE0 && c <= 0xFFE6);
		}

		/// <summary>Lays the text out; returns the widest line and gives the total height, both in pixels.</summary>
		static float Layout(string str, TextGenerationSettings s, out float height)
		{
			str = str ?? "";
			if (s.richText) str = System.Text.RegularExpressions.Regex.Replace(str, @"</?(b|i|size|color|material|quad)(=[^>]*)?>", "");
			float scale = s.scaleFactor > 0f ? s.scaleFactor : 1f;
			int size = s.fontSize > 0 ? s.fontSize : (s.font != null ? s.font.fontSize : 14);
			float px = size * scale, lineH = px * LineHeightFactor, spacing = s.lineSpacing == 0f ? 1f : s.lineSpacing;
			float limit = s.horizontalOverflow == HorizontalWrapMode.Wrap && s.generationExtents.x > 0f ? s.generationExtents.x * scale : float.MaxValue;
			float widest = 0f, x = 0f, wordW = 0f;
			int lines = 0, lineStart = 0, wordStart = 0;
			for (int i = 0; i <= str.Length; i++)
			{
				char c = i == str.Length ? '\n' : str[i];
				if (c == '\n')
				{
					lines++;
					widest = Mathf.Max(widest, x);
					x = 0f; wordW = 0f; lineStart = wordStart = i + 1;
					continue;
				}
				bool wide = IsWide(c);
				float cw = wide ? px : px * 0.5f;
				if (x + cw > limit && x > 0f)
				{
					bool move = c != ' ' && !wide && wordStart > lineStart;
					widest = Mathf.Max(widest, move ? x - wordW : x);
					lines++;
					if (c == ' ') { lineStart = wordStart = i + 1; x = 0f; wordW = 0f; continue; }
					if (move) { lineStart = wordStart; x = wordW; }
					else { lineStart = wordStart = i; x = 0f; wordW = 0f; }
				}
				x += cw;
				if (c == ' ' || wide) { wordStart = i + 1; wordW = 0f; } else wordW += cw;
			}
			height = lineH + (lines - 1) * lineH * spacing;
			return widest;
		}
	}
}
