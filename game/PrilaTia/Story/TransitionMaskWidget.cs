/*
 * A full-screen mask image on the "TransitionMask" canvas, sorted at 200 by default. It can show a
 * screenshot for transitions and be moved between a high and a low sorting layer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace PrilaTia.Story
{
	class TransitionMaskWidget : StoryUIWidget
	{
		Image backgroundImage = null;

		#region ModifiableProperty
		public Color BgColor {
			get { return backgroundImage.color; }
			set { backgroundImage.color = value; }
		}

		public float Opacity {
			// Opacity is the inverse of alpha. Setting 0.25 gives alpha 0.75, and an input such as
			// 1.5 is clamped to 1, giving alpha 0.
			get { return 1.0F - backgroundImage.color.a; }
			set {
				var color = BgColor;
				color.a = 1.0F - Mathf.Clamp (value, 0.0F, 1.0F);
				BgColor = color;
			}
		}
		#endregion

		#region ProtectedProperty
		protected override string CanvasName {
			get { return "TransitionMask"; }
		}
		#endregion

		protected override void OnSetDefaultValue ()
		{
			SortingOrder = 200;
		}

		protected override void OnInitialize ()
		{
			//创建图片对象
			var imageObj = new GameObject ("BackgroundImage");
			imageObj.transform.SetParent (RootCanvasObj.transform);
			imageObj.transform.localPosition = Vector3.zero;
			imageObj.transform.localScale = Vector3.one;
			imageObj.layer = LayerMask.NameToLayer ("UI");
			//添加图片组件
			backgroundImage = imageObj.AddComponent<Image> ();
			backgroundImage.color = new Color (0.0F, 0.0F, 0.0F, 0.0F);
			//图片填充整个屏幕
			var rectTrans = imageObj.GetComponent<RectTransform> ();
			rectTrans.pivot = new Vector2 (0.5F, 0.5F);
			rectTrans.anchorMin = new Vector2 (0.0F, 0.0F);
			rectTrans.anchorMax = new Vector2 (1.0F, 1.0F);
			rectTrans.anchoredPosition = Vector2.zero;
			rectTrans.sizeDelta = Vector2.zero;
			// These offsets push the image past the canvas edges by 10 units left and right, 5
			// below and 10 above.
			rectTrans.offsetMin = new Vector2 (-10.0F, -5.0F);
			rectTrans.offsetMax = new Vector2 (10.0F, 10.0F);
		}

		public void CaptureScreenshot (Action captureCallback)
		{
			//截图
			ScreenCaptureProxy.CaptureScreen (delegate(Texture2D texture2D, Rect rect) {
				//使用截图纹理
				backgroundImage.sprite = Sprite.Create (texture2D, rect, new Vector2 (0.5F, 0.5F));
				// The Image tints its sprite by this colour, so white keeps the screenshot's own
				// colours. Alpha 0 hides the screenshot until Opacity is lowered.
				backgroundImage.color = new Color (1.0F, 1.0F, 1.0F, 0.0F);//用完全透明的白色来显示纹理
				//截图完成
				MUUtility.SafeInvoke (captureCallback);
			});
		}

		/// <summary>
		/// Only the sprite is removed; the colour and alpha stay as they were.
		/// </summary>
		public void ClearScreenshot ()
		{
			//移除当前截图
			backgroundImage.sprite = null;
		}

		public void SwitchToHighLayer ()
		{
			// The high layer is read from the client proxy each time. The low layer below is fixed
			// at -10.
			SortingOrder = StoryModule.ClientProxy.MaskUILayer;
		}

		public void SwitchToLowLayer ()
		{
			SortingOrder = -10;//设置为最低层次
		}
	}
}
