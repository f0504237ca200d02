/*
 * Shows one effect prefab on the "UIEffect" canvas as a pooled widget. OnInitialize makes an
 * effect root with its own RectTransform, which the anchor and position properties drive.
 * AttachEffect loads the prefab asynchronously, parents it under that root and moves it to the UI
 * layer. OnDispose releases the asset under the stored name and destroys the instance.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
	public class UIEffectWidget : StoryUIPoolingWidget
	{
		#region ModifiableProperty
		public Vector2 AnchorMin {
			get { return effectRectTrans.anchorMin; }
			set {
				if (effectRectTrans.anchorMin != value) {
					effectRectTrans.anchorMin = value;
				}
			}
		}

		public Vector2 AnchorMax {
			get { return effectRectTrans.anchorMax; }
			set {
				if (effectRectTrans.anchorMax != value) {
					effectRectTrans.anchorMax = value;
				}
			}
		}

		public Vector2 Pivot {
			get { return effectRectTrans.pivot; }
			set {
				if (effectRectTrans.pivot != value) {
					effectRectTrans.pivot = value;
				}
			}
		}

		public Vector2 AnchoredPosition {
			get { return effectRectTrans.anchoredPosition; }
			set {
				if (effectRectTrans.anchoredPosition != value) {
					effectRectTrans.anchoredPosition = value;
				}
			}
		}

		public Vector3 Scale {
			get { return effectRootObj.transform.localScale; }
			set { effectRootObj.transform.localScale = value; }
		}
		#endregion

		#region Variables
		GameObject cachedEfxObj = null;
		/// <summary>
		/// The ".prefab" name used for loading is kept so the release call passes the same name.
		/// </summary>
		string cachedEfxName = null;
		GameObject effectRootObj = null;
		RectTransform effectRectTrans = null;
		#endregion

		#region ProtectedProperty
		protected override string CanvasName {
			get { return "UIEffect"; }
		}
		#endregion

		#region InternalProperty
		/// <summary>
		/// This stays null until the asynchronous load has called back, and becomes null again
		/// after disposal.
		/// </summary>
		internal GameObject EffectGameObject {
			get { return cachedEfxObj; }
		}
		#endregion

		public void AttachEffect (string effectAssetName)
		{
			if (string.IsNullOrEmpty (effectAssetName)) {
				return;
			}
			
			// A name such as "fx_hit" becomes the "fx_hit.prefab" form before loading.
			cachedEfxName = MUUtility.GetNameWithExtension (effectAssetName, ".prefab");
			MURoot.ResMgr.GetAsset (cachedEfxName, delegate(string name, UnityEngine.Object obj) {
				//特效
				cachedEfxObj = obj as GameObject;
				cachedEfxObj.transform.SetParent (effectRootObj.transform);
				cachedEfxObj.transform.localPosition = Vector3.zero;
				cachedEfxObj.transform.localScale = Vector3.one;
				//设置图层
				StoryUIWidget.SetLayerToUI (cachedEfxObj);
			}, LoadPriority.Normal, ECacheType.ManualRelease);
		}

		void DisposeEffect ()
		{
			// Disposing with no loaded effect does nothing. Clearing the field afterwards makes a
			// second dispose a no-op as well.
			if (cachedEfxObj != null) {
				MURoot.ResMgr.ReleaseAsset (cachedEfxName, cachedEfxObj);
				//销毁特效对象
				UnityEngine.Object.DestroyImmediate (cachedEfxObj);
				cachedEfxObj = null;
			}
		}

		protected override void OnInitialize ()
		{
			effectRootObj = new GameObject ("EffectRootObj");
			effectRootObj.transform.SetParent (RootCanvasObj.transform);
			effectRootObj.transform.localPosition = Vector3.zero;
			effectRootObj.transform.localScale = Vector3.one;
			effectRootObj.layer = LayerMask.NameToLayer ("UI");
			// Adding a RectTransform to a plain GameObject replaces its Transform, giving the root
			// the anchor and pivot fields the properties use.
			effectRectTrans = effectRootObj.AddComponent<RectTransform> ();
		}

		protected override void OnDispose ()
		{
			DisposeEffect ();
		}

		protected override void OnSetDefaultValue ()
		{
			AnchorMin = new Vector2 (0.5F, 0.5F);
			AnchorMax = new Vector2 (0.5F, 0.5F);
			Pivot = new Vector2 (0.5F, 0.5F);
			AnchoredPosition = new Vector2 (0.0F, 0.0F);
		}
	}
}
