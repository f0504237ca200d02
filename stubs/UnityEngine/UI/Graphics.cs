// Unity stand-in: UnityEngine.UI graphics (Graphic, MaskableGraphic, Image, RawImage, Text, mesh effects, masks, GraphicRaycaster).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public interface IMeshModifier { void ModifyMesh(Mesh mesh); void ModifyMesh(VertexHelper verts); }
	public interface IClippable { void Cull(Rect clipRect, bool validRect); void SetClipRect(Rect value, bool validRect); }

	/// <summary>
	/// Base of everything drawn on a canvas: colour, material, raycast target and the hit test. After SetVerticesDirty
	/// the next canvas update builds the mesh (OnFillVBO, else OnPopulateMesh, then the IMeshModifier components) and
	/// keeps it as data.
	/// </summary>
	[RequireComponent(typeof(RectTransform)), RequireComponent(typeof(CanvasRenderer))]
	public abstract partial class Graphic : UIBehaviour
	{
		static Material s_DefaultUI;

		[SerializeField] protected Material m_Material;
		[SerializeField] Color m_Color = Color.white;
		[SerializeField] bool m_RaycastTarget = true;
		[NonSerialized] internal int m_Depth = -1;
		[NonSerialized] CanvasRenderer m_CanvasRenderer;
		[NonSerialized] static readonly VertexHelper s_VertexHelper = new VertexHelper();
		[NonSerialized] internal readonly List<UIVertex> m_Vertices = new List<UIVertex>();
		static readonly HashSet<Graphic> s_Dirty = new HashSet<Graphic>();
		/// <summary>Rebuilds the meshes of the active graphics marked dirty (from the canvas update).</summary>
		internal static void RebuildDirty()
		{
			var dirty = new List<Graphic>(s_Dirty);
			s_Dirty.Clear();
			foreach (Graphic g in dirty) if (g != null && g.IsActive()) g.UpdateGeometry();
		}

		public virtual Color color { get { return m_Color; } set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
		public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
		public int depth { get { return m_Depth; } }
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public Canvas canvas
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					foreach (Canvas c in t.GetComponents<Canvas>()) if (c.isActiveAndEnabled) return c;
				return null;
			}
		}
		public CanvasRenderer canvasRenderer
		{
			get
			{
				if (ReferenceEquals(m_CanvasRenderer, null) || m_CanvasRenderer.gameObject != gameObject)
					m_CanvasRenderer = GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();
				return m_CanvasRenderer;
			}
		}
		public virtual Material material
		{
			get { return m_Material != null ? m_Material : s_DefaultUI ?? (s_DefaultUI = new Material(Shader.Find("UI/Default"))); }
			set { m_Material = value; }
		}
		public virtual Texture mainTexture { get { return null; } }

		public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); }
		public virtual void SetLayoutDirty() { if (IsActive()) LayoutRebuilder.MarkLayoutForRebuild(rectTransform); }
		public virtual void SetVerticesDirty() { s_Dirty.Add(this); }

		/// <summary>Builds the mesh into m_Vertices (quads as 4 vertices each from OnFillVBO, else the helper's triangles).</summary>
		protected virtual void UpdateGeometry()
		{
			var vbo = new List<UIVertex>();
			OnFillVBO(vbo);
			s_VertexHelper.Clear();
			if (vbo.Count > 0)
			{
				for (int i = 0; i + 3 < vbo.Count; i += 4) s_VertexHelper.AddUIVertexQuad(new[] { vbo[i], vbo[i + 1], vbo[i + 2], vbo[i + 3] });
			}
			else if (rectTransform != null && rectTransform.rect.width >= 0 && rectTransform.rect.height >= 0) OnPopulateMesh(s_VertexHelper);
			foreach (IMeshModifier m in GetComponents<IMeshModifier>()) m.ModifyMesh(s_VertexHelper);
			m_Vertices.Clear();
			s_VertexHelper.GetUIVertexStream(m_Vertices);
		}
		protected virtual void OnFillVBO(List<UIVertex> vbo) { }
		/// <summary>The default mesh: one quad over the pixel-adjusted rect in the graphic's colour.</summary>
		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			Rect r = GetPixelAdjustedRect();
			Color32 c = color;
			vh.Clear();
			vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
			vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
			vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
			vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
			vh.AddTriangle(0, 1, 2);
			vh.AddTriangle(2, 3, 0);
		}

		public virtual void SetNativeSize() { }
		/// <summary>
		/// Returns the rect unchanged; Unity's Graphic snaps it to whole pixels when its canvas is
		/// pixel perfect in a screen-space mode.
		/// </summary>
		public Rect GetPixelAdjustedRect() { return rectTransform.rect; }

		/// <summary>Unity's hit test after the rectangle test: raycast filters, then canvas groups up the hierarchy.</summary>
		public virtual bool Raycast(Vector2 sp, Camera eventCamera)
		{
			if (!isActiveAndEnabled) return false;
			bool ignoreParentGroups = false, continueTraversal = true;
			for (Transform t = transform; t != null; t = t.parent)
			{
				foreach (Component c in t.GetComponents<Component>())
				{
					if (c is Canvas cv && cv.overrideSorting) continueTraversal = false;
					if (c is ICanvasRaycastFilter filter)
					{
						bool valid = true;
						if (c is CanvasGroup group)
						{
							if (!group.enabled) continue;
							if (!ignoreParentGroups && group.ignoreParentGroups) { ignoreParentGroups = true; valid = filter.IsRaycastLocationValid(sp, eventCamera); }
							else if (!ignoreParentGroups) valid = filter.IsRaycastLocationValid(sp, eventCamera);
						}
						else if (!(c is Behaviour b) || b.enabled) valid = filter.IsRaycastLocationValid(sp, eventCamera);
						if (!valid) return false;
					}
				}
				if (!continueTraversal) break;
			}
			return true;
		}

		/// <summary>Fades the CanvasRenderer's alpha (at once, as there is no rendering to animate).</summary>
		public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }
		/// <summary>
		/// Sets the colour at once and ignores duration, ignoreTimeScale and useAlpha; Unity's
		/// Graphic tweens over the duration and, with useAlpha false, leaves the alpha as it was.
		/// </summary>
		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { canvasRenderer.SetColor(targetColor); }

		protected override void OnEnable() { base.OnEnable(); SetAllDirty(); }
		protected override void OnDisable() { LayoutRebuilder.MarkLayoutForRebuild(rectTransform); base.OnDisable(); }
		protected override void OnTransformParentChanged() { SetAllDirty(); }
	}

	/// <summary>A graphic that masks and clips: the clip rectangle set by a RectMask2D is kept on its CanvasRenderer.</summary>
	public abstract partial class MaskableGraphic : Graphic, IClippable
	{
		[Serializable] public class CullStateChangedEvent : UnityEvent<bool> { }
		[SerializeField] bool m_Maskable = true;
		[SerializeField] CullStateChangedEvent m_OnCullStateChanged = new CullStateChangedEvent();
		public CullStateChangedEvent onCullStateChanged { get { return m_OnCullStateChanged; } set { m_OnCullStateChanged = value; } }
		public bool maskable { get { return m_Maskable; } set { m_Maskable = value; } }
		public virtual void Cull(Rect clipRect, bool validRect)
		{
			bool cull = !validRect || !clipRect.Overlaps(CanvasRect());
			if (canvasRenderer.cull == cull) return;
			canvasRenderer.cull = cull;
			m_OnCullStateChanged.Invoke(cull);
		}
		public virtual void SetClipRect(Rect clipRect, bool validRect)
		{
			if (validRect) canvasRenderer.EnableRectClipping(clipRect); else canvasRenderer.DisableRectClipping();
		}
		Rect CanvasRect() { return RectMask2D.RectInCanvas(rectTransform, canvas); }
	}

	[AddComponentMenu("UI/Image", 11)]
	public partial class Image : MaskableGraphic, ICanvasRaycastFilter, ILayoutElement
	{
		[SerializeField] Sprite m_Sprite;
		[SerializeField] float m_FillAmount = 1f;
		public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite == value) return; m_Sprite = value; SetAllDirty(); } }
		public bool preserveAspect { get; set; }
		/// <summary>
		/// fillAmount is clamped and stored, but the mesh stays the default quad with UVs 0 to 1;
		/// Unity's Image builds its mesh from the sprite's UVs, borders and fill settings.
		/// </summary>
		public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
		public float alphaHitTestMinimumThreshold { get; set; }
		public float pixelsPerUnit { get { float sp = m_Sprite != null ? m_Sprite.pixelsPerUnit : 100f; Canvas c = canvas; return sp / (c != null ? c.referencePixelsPerUnit : 100f); } }
		public override Texture mainTexture { get { Sprite s = m_Sprite; return s != null ? s.texture : (m_Material != null ? m_Material.mainTexture : null); } }

		public override void SetNativeSize()
		{
			Sprite s = m_Sprite;
			if (s == null) return;
			Vector2 size = s.rect.size / pixelsPerUnit;
			rectTransform.anchorMax = rectTransform.anchorMin;
			rectTransform.sizeDelta = size;
			SetAllDirty();
		}
		public virtual void CalculateLayoutInputHorizontal() { }
		public virtual void CalculateLayoutInputVertical() { }
		public virtual float minWidth { get { return 0f; } }
		public virtual float preferredWidth { get { return m_Sprite == null ? 0f : m_Sprite.rect.size.x / pixelsPerUnit; } }
		public virtual float flexibleWidth { get { return -1f; } }
		public virtual float minHeight { get { return 0f; } }
		public virtual float preferredHeight { get { return m_Sprite == null ? 0f : m_Sprite.rect.size.y / pixelsPerUnit; } }
		public virtual float flexibleHeight { get { return -1f; } }
		public virtual int layoutPriority { get { return 0; } }

		/// <summary>With a threshold above 0, a point hits only where the sprite's texture alpha reaches it.</summary>
		public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
		{
			if (alphaHitTestMinimumThreshold <= 0f) return true;
			if (alphaHitTestMinimumThreshold > 1f) return false;
			Sprite s = m_Sprite;
			if (s == null || s.texture == null) return true;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, screenPoint, eventCamera, out Vector2 local)) return false;
			Rect r = GetPixelAdjustedRect();
			float u = (s.textureRect.x + s.textureRect.width * (local.x - r.x) / r.width) / s.texture.width;
			float v = (s.textureRect.y + s.textureRect.height * (local.y - r.y) / r.height) / s.texture.height;
			// An unreadable texture gives true silently; Unity's Image logs an error there before
			// returning true. The point is mapped as for a simple image, not by sliced or tiled
			// layout.
			try { return s.texture.GetPixelBilinear(u, v).a >= alphaHitTestMinimumThreshold; }
			catch (Exception) { return true; }
		}
	}

	[AddComponentMenu("UI/Raw Image", 12)]
	public partial class RawImage : MaskableGraphic
	{
		[SerializeField] Texture m_Texture;
		[SerializeField] Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);
		public Texture texture { get { return m_Texture; } set { if (m_Texture == value) return; m_Texture = value; SetAllDirty(); } }
		/// <summary>
		/// Setting uvRect only marks the mesh dirty: the quad keeps UVs 0 to 1 here, whereas
		/// Unity's RawImage maps its UVs to uvRect.
		/// </summary>
		public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }
		public override Texture mainTexture { get { return m_Texture != null ? m_Texture : (m_Material != null ? m_Material.mainTexture : null); } }
		public override void SetNativeSize()
		{
			Texture t = mainTexture;
			if (t == null) return;
			rectTransform.anchorMax = rectTransform.anchorMin;
			rectTransform.sizeDelta = new Vector2(t.width * uvRect.width, t.height * uvRect.height);
		}
	}

	/// <summary>Text as data; its preferred size comes from the estimating TextGenerator.</summary>
	[AddComponentMenu("UI/Text", 10)]
	public partial class Text : MaskableGraphic, ILayoutElement
	{
		[SerializeField] protected string m_Text = string.Empty;
		[SerializeField] Font m_Font;
		[SerializeField] int m_FontSize = 14;

		static readonly TextGenerator s_Generator = new TextGenerator();
		public virtual string text
		{
			get { return m_Text; }
			set { value = value ?? ""; if (m_Text == value) return; m_Text = value; SetVerticesDirty(); SetLayoutDirty(); }
		}
		public Font font { get { return m_Font; } set { if (m_Font == value) return; m_Font = value; SetAllDirty(); } }
		public int fontSize { get { return m_FontSize; } set { if (m_FontSize == value) return; m_FontSize = value; SetVerticesDirty(); SetLayoutDirty(); } }
		/// <summary>
		/// These auto-properties mark nothing dirty when set, unlike Unity's Text, whose setters
		/// rebuild vertices and layout; they are also not serialized here.
		/// </summary>
		public FontStyle fontStyle { get; set; }
		public float lineSpacing { get; set; } = 1f;
		public bool supportRichText { get; set; } = true;
		public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;
		public HorizontalWrapMode horizontalOverflow { get; set; } = HorizontalWrapMode.Wrap;
		public VerticalWrapMode verticalOverflow { get; set; } = VerticalWrapMode.Truncate;
		public override Texture mainTexture { get { return m_Font != null && m_Font.material != null && m_Font.material.mainTexture != null ? m_Font.material.mainTexture : (m_Material != null ? m_Material.mainTexture : null); } }
		public float pixelsPerUnit
		{
			get
			{
				Canvas c = canvas;
				if (c == null) return 1f;
				// Always the canvas scale factor; Unity's Text uses this only for dynamic fonts
				// and otherwise returns the font's size over fontSize.
				return c.scaleFactor;
			}
		}

		public TextGenerationSettings GetGenerationSettings(Vector2 extents)
		{
			// Alignment (textAnchor and pivot), fontStyle, verticalOverflow, colour and best-fit
			// stay default here, while Unity's Text copies them in, so preferred sizes ignore
			// those settings.
			return new TextGenerationSettings
			{
				generationExtents = extents, font = m_Font, fontSize = m_FontSize, scaleFactor = pixelsPerUnit, richText = supportRichText,
				lineSpacing = lineSpacing, horizontalOverflow = horizontalOverflow
			};
		}
		public static Vector2 GetTextAnchorPivot(TextAnchor anchor)
		{
			int i = (int)anchor;
			return new Vector2((i % 3) * 0.5f, 1f - (i / 3) * 0.5f);
		}
		public virtual void CalculateLayoutInputHorizontal() { }
		public virtual void CalculateLayoutInputVertical() { }
		public virtual float minWidth { get { return 0f; } }
		public virtual float preferredWidth { get { return s_Generator.GetPreferredWidth(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; } }
		public virtual float flexibleWidth { get { return -1f; } }
		public virtual float minHeight { get { return 0f; } }
		public virtual float preferredHeight { get { return s_Generator.GetPreferredHeight(m_Text, GetGenerationSettings(new Vector2(GetPixelAdjustedRect().size.x, 0f))) / pixelsPerUnit; } }
		public virtual float flexibleHeight { get { return -1f; } }
		public virtual int layoutPriority { get { return 0; } }
	}

	/// <summary>Vertices and triangles being built for a graphic.</summary>
	public partial class VertexHelper
	{
		readonly List<UIVertex> m_Verts = new List<UIVertex>();
		readonly List<int> m_Indices = new List<int>();
		public VertexHelper() { }
		public int currentVertCount { get { return m_Verts.Count; } }
		public int currentIndexCount { get { return m_Indices.Count; } }
		public void Clear() { m_Verts.Clear(); m_Indices.Clear(); }
		public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
		public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }
		public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
		{
			m_Verts.Add(new UIVertex { position = position, color = color, uv0 = uv0, normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f) });
		}
		public void AddVert(UIVertex v) { m_Verts.Add(v); }
		public void AddTriangle(int idx0, int idx1, int idx2) { m_Indices.Add(idx0); m_Indices.Add(idx1); m_Indices.Add(idx2); }
		public void AddUIVertexQuad(UIVertex[] verts)
		{
			int start = currentVertCount;
			for (int i = 0; i < 4; i++) AddVert(verts[i]);
			AddTriangle(start, start + 1, start + 2);
			AddTriangle(start + 2, start + 3, start);
		}
		public void AddUIVertexTriangleStream(List<UIVertex> verts)
		{
			int start = currentVertCount;
			m_Verts.AddRange(verts);
			for (int i = 0; i < verts.Count; i++) m_Indices.Add(start + i);
		}
		/// <summary>One vertex per triangle corner.</summary>
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int i in m_Indices) stream.Add(m_Verts[i]);
		}
	}

	public partial struct UIVertex
	{
		public Vector3 position;
		public Vector3 normal;
		public Vector4 tangent;
		public Color32 color;
		public Vector2 uv0;
		public Vector2 uv1;
		public static UIVertex simpleVert = new UIVertex { position = Vector3.zero, normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f), color = new Color32(255, 255, 255, 255) };
	}

	[ExecuteInEditMode]
	public abstract partial class BaseMeshEffect : UIBehaviour, IMeshModifier
	{
		[NonSerialized] Graphic m_Graphic;
		protected Graphic graphic { get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); } }
		public virtual void ModifyMesh(Mesh mesh) { }
		public abstract void ModifyMesh(VertexHelper vh);
		protected override void OnEnable() { if (graphic != null) graphic.SetVerticesDirty(); }
		protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); }
	}

	/// <summary>Adds a copy of the mesh under it, moved by effectDistance, in effectColor times the graphic's alpha.</summary>
	[AddComponentMenu("UI/Effects/Shadow", 14)]
	public partial class Shadow : BaseMeshEffect
	{
		[SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
		[SerializeField] Vector2 m_EffectDistance = new Vector2(1f, -1f);
		public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; if (graphic != null) graphic.SetVerticesDirty(); } }
		/// <summary>
		/// Unity's Shadow clamps each component of the distance to ±600 and skips the rebuild when
		/// the value is unchanged; this stub does neither.
		/// </summary>
		public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; if (graphic != null) graphic.SetVerticesDirty(); } }

		protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			for (int i = start; i < end; ++i)
			{
				UIVertex vt = verts[i];
				verts.Add(vt);
				Vector3 v = vt.position;
				v.x += x; v.y += y;
				vt.position = v;
				Color32 c = color;
				// The colour's alpha is always multiplied by the vertex's; Unity's Shadow does
				// this only while useGraphicAlpha is on, its default, and this stub has no such
				// switch.
				c.a = (byte)((c.a * verts[i].color.a) / 255);
				vt.color = c;
				verts[i] = vt;
			}
		}
		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive()) return;
			var output = new List<UIVertex>();
			vh.GetUIVertexStream(output);
			ApplyShadow(output, effectColor, 0, output.Count, effectDistance.x, effectDistance.y);
			vh.Clear();
			vh.AddUIVertexTriangleStream(output);
		}
	}

	/// <summary>Four shadows, one toward each corner.</summary>
	[AddComponentMenu("UI/Effects/Outline", 15)]
	public partial class Outline : Shadow
	{
		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive()) return;
			var verts = new List<UIVertex>();
			vh.GetUIVertexStream(verts);
			int n = verts.Count, start = 0, end = n;
			ApplyShadow(verts, effectColor, start, end, effectDistance.x, effectDistance.y);
			start = end; end = verts.Count;
			ApplyShadow(verts, effectColor, start, end, effectDistance.x, -effectDistance.y);
			start = end; end = verts.Count;
			ApplyShadow(verts, effectColor, start, end, -effectDistance.x, effectDistance.y);
			start = end; end = verts.Count;
			ApplyShadow(verts, effectColor, start, end, -effectDistance.x, -effectDistance.y);
			vh.Clear();
			vh.AddUIVertexTriangleStream(verts);
		}
	}

	/// <summary>Stencil mask: hits only inside its rectangle.</summary>
	[AddComponentMenu("UI/Mask", 13), RequireComponent(typeof(RectTransform))]
	public partial class Mask : UIBehaviour, ICanvasRaycastFilter
	{
		/// <summary>
		/// Only the hit test is imitated: there is no stencil, so graphics under a Mask are neither
		/// hidden nor culled, and showMaskGraphic is absent.
		/// </summary>
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera); }
	}

	/// <summary>Rectangle clipper: each canvas update it gives its clippables the intersection of its rect and those of the RectMask2Ds above it.</summary>
	[AddComponentMenu("UI/Rect Mask 2D", 13), ExecuteInEditMode, DisallowMultipleComponent, RequireComponent(typeof(RectTransform))]
	public partial class RectMask2D : UIBehaviour, ICanvasRaycastFilter
	{
		internal static readonly List<RectMask2D> s_Clippers = new List<RectMask2D>();
		[NonSerialized] readonly HashSet<IClippable> m_Targets = new HashSet<IClippable>();
		[NonSerialized] readonly List<RectMask2D> m_Clippers = new List<RectMask2D>();
		[NonSerialized] Rect m_LastClipRect;
		[NonSerialized] bool m_ForceClip, m_LastValid;

		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public Rect canvasRect { get { return RectInCanvas(rectTransform, GetComponentInParent<Canvas>()); } }
		internal static Rect RectInCanvas(RectTransform rt, Canvas canvas)
		{
			var corners = new Vector3[4];
			rt.GetWorldCorners(corners);
			Vector2 min = new Vector2(float.MaxValue, float.MaxValue), max = new Vector2(float.MinValue, float.MinValue);
			foreach (Vector3 w in corners)
			{
				// All four corners are bounded, so a rotated rect gives its axis-aligned box;
				// Unity's clipper takes corners 0 and 2 only.
				Vector3 p = canvas != null ? canvas.transform.InverseTransformPoint(w) : w;
				min = Vector2.Min(min, p); max = Vector2.Max(max, p);
			}
			return Rect.MinMaxRect(min.x, min.y, max.x, max.y);
		}
		public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera); }
		public virtual void PerformClipping()
		{
			MaskUtilities.GetRectMasksForClip(this, m_Clippers);
			Rect r = Clipping.FindCullAndClipWorldRect(m_Clippers, out bool valid);
			if (r == m_LastClipRect && valid == m_LastValid && !m_ForceClip) return;
			foreach (IClippable c in m_Targets) { c.SetClipRect(r, valid); c.Cull(r, valid); }
			m_LastClipRect = r; m_LastValid = valid; m_ForceClip = false;
		}
		public void AddClippable(IClippable clippable) { if (clippable != null && m_Targets.Add(clippable)) m_ForceClip = true; }
		public void RemoveClippable(IClippable clippable)
		{
			if (clippable == null) return;
			clippable.SetClipRect(new Rect(), false);
			m_Targets.Remove(clippable);
			m_ForceClip = true;
		}
		protected override void OnEnable()
		{
			base.OnEnable();
			if (!s_Clippers.Contains(this)) s_Clippers.Add(this);
			// Targets are gathered only here, from every maskable descendant, even those under a
			// nearer RectMask2D; in Unity each MaskableGraphic registers with its nearest
			// RectMask2D when enabled or reparented.
			foreach (MaskableGraphic g in GetComponentsInChildren<MaskableGraphic>()) if (g.maskable) AddClippable(g);
		}
		protected override void OnDisable()
		{
			s_Clippers.Remove(this);
			foreach (IClippable c in new List<IClippable>(m_Targets)) RemoveClippable(c);
			base.OnDisable();
		}
		internal static void ClipAll() { foreach (RectMask2D m in s_Clippers.ToArray()) if (m != null && m.IsActive()) m.PerformClipping(); }
	}

	public static partial class MaskUtilities
	{
		/// <summary>The enabled RectMask2Ds from clipper up to its canvas, clipper first.</summary>
		public static void GetRectMasksForClip(RectMask2D clipper, List<RectMask2D> masks)
		{
			masks.Clear();
			for (Transform t = clipper.transform; t != null; t = t.parent)
			{
				foreach (RectMask2D m in t.GetComponents<RectMask2D>()) if (m.IsActive()) masks.Add(m);
				Canvas c = t.GetComponent<Canvas>();
				if (c != null && c.isActiveAndEnabled && (c.isRootCanvas || c.overrideSorting)) break;
			}
		}
	}

	public static partial class Clipping
	{
		/// <summary>The intersection of the masks' canvas rects; validRect is false when there are none or it is empty.</summary>
		public static Rect FindCullAndClipWorldRect(List<RectMask2D> rectMaskParents, out bool validRect)
		{
			validRect = false;
			if (rectMaskParents.Count == 0) return new Rect();
			Rect r = rectMaskParents[0].canvasRect;
			float xMin = r.xMin, yMin = r.yMin, xMax = r.xMax, yMax = r.yMax;
			for (int i = 1; i < rectMaskParents.Count; i++)
			{
				Rect o = rectMaskParents[i].canvasRect;
				xMin = Mathf.Max(xMin, o.xMin); yMin = Mathf.Max(yMin, o.yMin); xMax = Mathf.Min(xMax, o.xMax); yMax = Mathf.Min(yMax, o.yMax);
			}
			validRect = xMax > xMin && yMax > yMin;
			return validRect ? Rect.MinMaxRect(xMin, yMin, xMax, yMax) : new Rect();
		}
	}

	/// <summary>The graphics drawn by a canvas: those whose nearest enabled canvas it is, in drawing order (which is their depth).</summary>
	public partial class GraphicRegistry
	{
		public static IList<Graphic> GetGraphicsForCanvas(Canvas canvas)
		{
			var list = new List<Graphic>();
			if (canvas == null || !canvas.isActiveAndEnabled) return list;
			Collect(canvas.transform, canvas, list);
			return list;
		}
		static void Collect(Transform t, Canvas canvas, List<Graphic> list)
		{
			if (!t.gameObject.activeInHierarchy) return;
			Canvas own = t.GetComponent<Canvas>();
			if (own != null && own != canvas && own.isActiveAndEnabled) return;
			foreach (Graphic g in t.GetComponents<Graphic>())
				if (g.isActiveAndEnabled) { g.m_Depth = list.Count; list.Add(g); }
			for (int i = 0; i < t.childCount; i++) Collect(t.GetChild(i), canvas, list);
		}
	}

	/// <summary>Hits the graphics of its canvas under a screen point: front-most first.</summary>
	[AddComponentMenu("Event/Graphic Raycaster"), RequireComponent(typeof(Canvas))]
	public partial class GraphicRaycaster : BaseRaycaster
	{
		public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }
		[SerializeField] bool m_IgnoreReversedGraphics = true;
		/// <summary>
		/// Stored but never read in this stub; Unity's GraphicRaycaster casts 2D and/or 3D physics
		/// rays with it to drop graphics behind colliders.
		/// </summary>
		[SerializeField] BlockingObjects m_BlockingObjects = BlockingObjects.None;
		public bool ignoreReversedGraphics { get { return m_IgnoreReversedGraphics; } set { m_IgnoreReversedGraphics = value; } }
		public BlockingObjects blockingObjects { get { return m_BlockingObjects; } set { m_BlockingObjects = value; } }
		Canvas canvas { get { return GetComponent<Canvas>(); } }
		public override int sortOrderPriority { get { Canvas c = canvas; return c != null && c.renderMode == RenderMode.ScreenSpaceOverlay ? c.sortingOrder : base.sortOrderPriority; } }
		public override int renderOrderPriority { get { Canvas c = canvas; return c != null && c.renderMode == RenderMode.ScreenSpaceOverlay ? c.rootCanvas.renderOrder : base.renderOrderPriority; } }
		public override Camera eventCamera
		{
			get
			{
				Canvas c = canvas;
				if (c == null || c.renderMode == RenderMode.ScreenSpaceOverlay || (c.renderMode == RenderMode.ScreenSpaceCamera && c.worldCamera == null)) return null;
				return c.worldCamera != null ? c.worldCamera : Camera.main;
			}
		}
		public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
		{
			Canvas c = canvas;
			if (c == null) return;
			Camera cam = eventCamera;
			Vector2 pos = eventData.position;
			var hits = new List<Graphic>();
			foreach (Graphic g in GraphicRegistry.GetGraphicsForCanvas(c))
			{
				if (!g.raycastTarget || g.canvasRenderer.cull) continue;
				if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, pos, cam)) continue;
				if (g.Raycast(pos, cam)) hits.Add(g);
			}
			hits.Sort((a, b) => b.depth.CompareTo(a.depth));
			Ray ray = cam != null ? cam.ScreenPointToRay(pos) : new Ray();
			foreach (Graphic g in hits)
			{
				Transform t = g.transform;
				if (ignoreReversedGraphics)
				{
					Vector3 fwd = cam == null ? Vector3.forward : cam.transform.rotation * Vector3.forward;
					if (Vector3.Dot(fwd, t.rotation * Vector3.forward) <= 0f) continue;
				}
				float distance = 0f;
				if (cam != null && c.renderMode != RenderMode.ScreenSpaceOverlay)
				{
					Vector3 f = t.forward;
					distance = Vector3.Dot(f, t.position - ray.origin) / Vector3.Dot(f, ray.direction);
					if (distance < 0f) continue;
				}
				// worldPosition and worldNormal stay default here; Unity's GraphicRaycaster sets
				// them to the ray point at distance and the reverse of the graphic's forward.
				resultAppendList.Add(new RaycastResult { gameObject = g.gameObject, module = this, distance = distance, screenPosition = pos, index = resultAppendList.Count, depth = g.depth, sortingLayer = c.sortingLayerID, sortingOrder = c.sortingOrder });
			}
		}
	}
}
