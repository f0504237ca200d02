/*
 * The concrete text widget for the "UIText" canvas, which loads the client's default font. It adds
 * a 2D scale, with z kept at 1, and a z-axis rotation applied to the text's RectTransform.
 */
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
	public class UITextWidget : BaseTextWidget
	{
		#region ModifiableProperty
		public Vector2 Scale2 {
			get { return TextRectTrans.localScale; }
			set { TextRectTrans.localScale = new Vector3 (value.x, value.y, 1.0F); }
		}

		public float Rotation {
			get { return TextRectTrans.rotation.eulerAngles.z; }
			set {
				// This keeps the current x and y angles and replaces only z. It works on the world
				// rotation, not the local one.
				var euler = TextRectTrans.rotation.eulerAngles;
				euler.z = value;
				TextRectTrans.rotation = Quaternion.Euler (euler);
			}
		}
		#endregion

		#region ProtectedProperty
		protected override string CanvasName {
			get { return "UIText"; }
		}

		protected override string FontName {
			get { return StoryModule.ClientProxy.GetDefaultFontName (); }
		}
		#endregion
	}
}
