/*
 * Builds a pooled story text label as a child "Text" object under the widget's canvas.
 * OnInitialize creates the object with Text, Shadow and Outline components and starts loading the
 * subclass's font asynchronously. OnSetDefaultValue then resets text, layout and effect settings.
 * The public properties read and write those components and the text's RectTransform, so they can
 * be used only after OnInitialize has assigned them. Each setter compares before writing, so an
 * equal value leaves the component untouched.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MUEngine;

namespace PrilaTia.Story
{
	public abstract class BaseTextWidget : StoryUIPoolingWidget
	{
		#region ModifiableProperty
		public string Text {
			get { return UIText.text; }
			set {
				if (UIText.text != value) {
					UIText.text = value;
				}
			}
		}

		public Color TextColor {
			get { return UIText.color; }
			set {
				if (UIText.color != value) {
					UIText.color = value;
				}
			}
		}

		public int FontSize {
			get { return UIText.fontSize; }
			set {
				if (UIText.fontSize != value) {
					UIText.fontSize = value;
				}
			}
		}

		public float LineSpacing {
			get { return UIText.lineSpacing; }
			set {
				if (UIText.lineSpacing != value) {
					UIText.lineSpacing = value;
				}
			}
		}

		public TextAnchor TextAlignment {
			get { return UIText.alignment; }
			set {
				if (UIText.alignment != value) {
					UIText.alignment = value;
				}
			}
		}

		public Vector2 AnchorMin {
			get { return TextRectTrans.anchorMin; }
			set {
				if (TextRectTrans.anchorMin != value) {
					TextRectTrans.anchorMin = value;
				}
			}
		}

		public Vector2 AnchorMax {
			get { return TextRectTrans.anchorMax; }
			set {
				if (TextRectTrans.anchorMax != value) {
					TextRectTrans.anchorMax = value;
				}
			}
		}

		public Vector2 Pivot {
			get { return TextRectTrans.pivot; }
			set {
				if (TextRectTrans.pivot != value) {
					TextRectTrans.pivot = value;
				}
			}
		}

		public Vector2 AnchoredPosition {
			get { return TextRectTrans.anchoredPosition; }
			set {
				if (TextRectTrans.anchoredPosition != value) {
					TextRectTrans.anchoredPosition = value;
				}
			}
		}

		/// <summary>
		/// anchoredPosition is a Vector2 struct returned by value, so the copy is changed and
		/// written back; changing position.x alone would not move the text. OffsetY does the same
		/// for y.
		/// </summary>
		public float OffsetX {
			get { return TextRectTrans.anchoredPosition.x; }
			set {
				var position = TextRectTrans.anchoredPosition;
				if (position.x != value) {
					position.x = value;
					TextRectTrans.anchoredPosition = position;
				}
			}
		}

		public float OffsetY {
			get { return TextRectTrans.anchoredPosition.y; }
			set {
				var position = TextRectTrans.anchoredPosition;
				if (position.y != value) {
					position.y = value;
					TextRectTrans.anchoredPosition = position;
				}
			}
		}

		public Vector2 Size {
			get { return TextRectTrans.sizeDelta; }
			set {
				if (TextRectTrans.sizeDelta != value) {
					TextRectTrans.sizeDelta = value;
				}
			}
		}

		/// <summary>
		/// Goes through Size, so the write is skipped when the width is unchanged. For example,
		/// Width = 600 on the default 820x480 gives a sizeDelta of (600, 480).
		/// </summary>
		public float Width {
			get { return Size.x; }
			set {
				var size = Size;
				if (size.x != value) {
					size.x = value;
					Size = size;
				}
			}
		}

		public float Height {
			get { return Size.y; }
			set {
				var size = Size;
				if (size.y != value) {
					size.y = value;
					Size = size;
				}
			}
		}

		public bool EnableShadow {
			get { return UIShadow.enabled; }
			set {
				if (UIShadow.enabled != value) {
					UIShadow.enabled = value;
				}
			}
		}

		public Color ShadowColor {
			get { return UIShadow.effectColor; }
			set {
				if (UIShadow.effectColor != value) {
					UIShadow.effectColor = value;
				}
			}
		}

		public bool EnableOutline {
			get { return UIOutline.enabled; }
			set {
				if (UIOutline.enabled != value) {
					UIOutline.enabled = value;
				}
			}
		}

		public Color OutlineColor {
			get { return UIOutline.effectColor; }
			set {
				if (UIOutline.effectColor != value) {
					UIOutline.effectColor = value;
				}
			}
		}
		#endregion

		#region ProtectedProperty
		/// <summary>
		/// Subclasses supply the asset name that OnInitialize loads the font from.
		/// </summary>
		protected abstract string FontName {
			get;
		}

		/// <summary>
		/// Applied only in OnInitialize; OnSetDefaultValue does not reset FontSize.
		/// </summary>
		protected virtual int DefaultFontSize {
			get { return 40; }
		}

		protected RectTransform TextRectTrans {
			get;
			private set;
		}

		protected Shadow UIShadow {
			get;
			private set;
		}

		protected Outline UIOutline {
			get;
			private set;
		}
		#endregion

		#region PublicProperty
		public Text UIText {
			get;
			private set;
		}
		#endregion

		/// <summary>
		/// The font is assigned whenever the asynchronous load calls back. If the loaded object is
		/// not a Font, the current font is kept.
		/// </summary>
		public void SetTextFont (string fontName)
		{
			MURoot.ResMgr.GetAsset (fontName, delegate(string name, UnityEngine.Object obj) {
				var font = obj as Font;
				if (font != null) {
					UIText.font = font;
				}
			}, LoadPriority.Normal, ECacheType.ManualRelease);
		}

		protected override void OnInitialize ()
		{
			//创建文本对象
			var textObj = new GameObject ("Text");
			// The new object is reparented first and then given zero local position and unit
			// scale, so it sits at the canvas origin at its natural size.
			textObj.transform.SetParent (RootCanvasObj.transform);
			textObj.transform.localPosition = Vector3.zero;
			textObj.transform.localScale = Vector3.one;
			textObj.layer = LayerMask.NameToLayer ("UI");
			//添加文本组件
			UIText = textObj.AddComponent<Text> ();
			UIText.fontSize = DefaultFontSize;
			// Text wraps at the rect's width, and lines that go past its height are cut off
			// instead of spilling out.
			UIText.horizontalOverflow = HorizontalWrapMode.Wrap;
			UIText.verticalOverflow = VerticalWrapMode.Truncate;
			//设置字体，支持动态修改
			MURoot.ResMgr.GetAsset (FontName, delegate(string name, UnityEngine.Object obj) {
				var font = obj as Font;
				if (font != null) {
					UIText.font = font;
				}
			}, LoadPriority.Normal, ECacheType.ManualRelease);
			//获取文本矩形组件，用于调整文本对齐方式、大小等
			TextRectTrans = textObj.GetComponent<RectTransform> ();
			//添加文本阴影
			UIShadow = textObj.AddComponent<Shadow> ();
			// The shadow is offset 2 units right and 2 down in 75%-opaque black. The outline below
			// uses 1 unit in the same colour.
			UIShadow.effectDistance = new Vector2 (2.0F, -2.0F);
			UIShadow.effectColor = new Color (0.0F, 0.0F, 0.0F, 0.75F);
			//添加文本描边
			UIOutline = textObj.AddComponent<Outline> ();
			UIOutline.effectDistance = new Vector2 (1.0F, -1.0F);
			UIOutline.effectColor = new Color (0.0F, 0.0F, 0.0F, 0.75F);
		}

		protected override void OnSetDefaultValue ()
		{
			//设置文本的相关默认属性
			Text = string.Empty;
			LineSpacing = 1.2F;
			TextColor = new Color (1.0F, 1.0F, 1.0F, 1.0F);
			TextAlignment = TextAnchor.MiddleCenter;
			AnchorMin = new Vector2 (0.5F, 0.5F);
			AnchorMax = new Vector2 (0.5F, 0.5F);
			Pivot = new Vector2 (0.5F, 0.5F);
			AnchoredPosition = new Vector2 (0.0F, 0.0F);
			Size = new Vector2 (820.0F, 480.0F);
			// Both effects start disabled even though their components exist. Their colours are
			// reset to opaque black, replacing the 75% alpha set in OnInitialize.
			EnableShadow = EnableOutline = false;
			ShadowColor = OutlineColor = Color.black;
		}
	}
}
