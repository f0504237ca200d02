/*
 * Draws a full-screen solid colour on the "ColorBackground" canvas at sorting order -1. It starts
 * as transparent black, and BgColor writes straight to the image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PrilaTia.Story
{
	public class ColorBgWidget : StoryUIWidget
	{
		Image backgroundImage = null;

		#region ModifiableProperty
		public Color BgColor {
			get { return backgroundImage.color; }
			set { backgroundImage.color = value; }
		}
		#endregion

		#region ProtectedProperty
		protected override string CanvasName {
			get { return "ColorBackground"; }
		}
		#endregion

		protected override void OnSetDefaultValue ()
		{
			SortingOrder = -1;
		}

		protected override void OnInitialize ()
		{
			//创建图片对象
			var imageObj = new GameObject ("BackgroundImage");
			imageObj.transform.SetParent (RootCanvasObj.transform);
			imageObj.transform.localPosition = Vector3.zero;
			imageObj.layer = LayerMask.NameToLayer ("UI");
			//添加图片组件
			backgroundImage = imageObj.AddComponent<Image> ();
			backgroundImage.color = new Color (0.0F, 0.0F, 0.0F, 0.0F);
			//图片填充整个屏幕
			var rectTrans = imageObj.GetComponent<RectTransform> ();
			rectTrans.pivot = new Vector2 (0.5F, 0.5F);
			// Stretched anchors from (0,0) to (1,1) with a zero sizeDelta make the image exactly
			// fill its parent canvas.
			rectTrans.anchorMin = new Vector2 (0.0F, 0.0F);
			rectTrans.anchorMax = new Vector2 (1.0F, 1.0F);
			rectTrans.anchoredPosition = Vector2.zero;
			rectTrans.sizeDelta = Vector2.zero;
		}
	}
}
