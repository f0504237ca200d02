/*
 * Wraps a Unity UI Button as a text component. OnInit captures its interactable state, colour
 * block, sound and Animator, and the properties switch between an enabled and a disabled look.
 * Enable changes real interactivity and raycasting, while ShowEnable only swaps the normal colour
 * and which child label is shown. SetGray swaps the image material. Generic property access
 * reaches these through SetPropertyImpl and GetPropertyImpl, which defer to the base class first.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using CALTATRA;


namespace PelvaVio
{	
	public class GameButton : GameTextComponent
	{
		private Button button;
		
		public GameButton()
		{
		}
		
		public override void Dispose()
		{
			base.Dispose();
			this.button = null;
			this._image = null;
		}
		
		protected override void OnInit()
		{
			base.OnInit();
			button = GetComponent<Button>();
			if (button != null)
			{
				// The colours captured here are the ones ShowEnable restores; without a Button,
				// showEnable defaults to true and the other fields stay unset.
				showEnable = button.interactable;
				defaultColor = button.colors.normalColor;
				hoverColor = button.colors.highlightedColor;
				pressColor = button.colors.pressedColor;
				sound = GetComponent<UIPlaySound>();
				animator = button.GetComponent<Animator>();
			}
			else
			{
				showEnable = true;
			}
		}
		
		private GameUIComponent _lbDisable;
		private GameUIComponent lbDisable
		{
			get
			{
				// The init flag makes the child lookup run only once, even when it returns null,
				// so a missing label is not searched for again.
				if (_lbDisable == null && _lbDisableInit == false)
				{
					_lbDisableInit = true;
					_lbDisable = this.Make<GameUIComponent>("Label2");
				}
				return _lbDisable;
			}
		}
		private GameUIComponent _lbEnable;
		private GameUIComponent lbEnable
		{
			get
			{
				if (_lbEnable == null && _lbEnableInit == false)
				{
					_lbEnable = this.Make<GameUIComponent>("Label");
                    if (null == _lbEnable)
                    {
                        _lbEnable = this.Make<GameUIComponent>("Label1");
                    }
					_lbEnableInit = true;
				}
				return _lbEnable;
			}
		}
		
		private bool _lbDisableInit;
		private bool _lbEnableInit;
		private Image _image;
		private Image image
		{
			get
			{
				if (_image == null && this._imageInit == false)
				{
					_imageInit = true;
					_image = this.GetComponent<Image>();
				}
				return _image;
			}
		}
		
		private bool _imageInit;
		
		public bool EnableAnimator
		{
			set
			{
				if(animator != null)
					animator.enabled = value;
			}
		}

		public bool Enable
		{
			get
			{
				return button.interactable;
			}
			set
			{
				// Interactivity and the raycast target change only when the value really changes,
				// but the click sound is switched on every set; this assumes OnInit found a
				// Button.
				if (button.interactable != value)
				{
					button.interactable = value;
					if(button.targetGraphic != null)
						button.targetGraphic.raycastTarget = value;
				}
				if(null != sound)
					sound.enabled = value;
			}
		}

		private bool showEnable;
		public bool ShowEnable
		{
			get
			{
				return showEnable;
			}
			set
			{
				showEnable = value;
				if (value)
				{
					ColorBlock colors = button.colors;
					colors.normalColor = defaultColor;
					colors.highlightedColor = hoverColor;
					colors.pressedColor = pressColor;
					button.colors = colors;
					if (lbEnable != null)
					{
						lbEnable.Visible = true;
					}
					if(lbDisable != null)
					{
						lbDisable.Visible = false;
					}
				}
				else
				{
					// Only the normal colour differs between the two looks; highlighted and
					// pressed keep the colours captured in OnInit.
					ColorBlock colors = button.colors;
					colors.normalColor = colors.disabledColor;
					colors.highlightedColor = hoverColor;
					colors.pressedColor = pressColor;
					button.colors = colors;
					if (lbDisable != null)
					{
						lbDisable.Visible = true;
					}
					if(lbEnable != null)
					{
						lbEnable.Visible = false;
					}
				}
			}
		}
		
		private Color defaultColor;
		private Color hoverColor;
		private Color pressColor;
		
		private UIPlaySound sound;
		
		private Animator animator;
		
		public override void SetGray(bool gray)
		{
			if (image)
			{
				if (gray)
				{
					image.material = GrayMaterial;
					if(animator != null)
						animator.SetTrigger(button.animationTriggers.disabledTrigger);
				}
				else
				{
					image.material = null;
					if(animator != null)
						animator.SetTrigger(button.animationTriggers.normalTrigger);
				}
			}
		}
		
		/// <summary>
		/// Keys handled by the base class win; Gray, ShowEnable and Enable are handled here, val
		/// must be a boxed bool or the cast throws, and any other key returns false.
		/// </summary>
		protected override bool SetPropertyImpl(UIProperty key, object val)
		{
			bool ret = base.SetPropertyImpl(key, val);
			if (ret)
				return true;
			ret = true;
			if (key == UIProperty.Gray)
			{
				SetGray((bool)val);
			}
			else if (key == UIProperty.ShowEnable)
			{
				ShowEnable = (bool)val;
			}
			else if (key == UIProperty.Enable)
			{
				Enable = (bool)val;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		
		protected override bool GetPropertyImpl(UIProperty key, ref object ret)
		{
			bool retb = base.GetPropertyImpl(key, ref ret);
			if(retb)
			{
				return retb;
			}
			retb = true;
			if (key == UIProperty.ShowEnable)
			{
				ret = ShowEnable;
			}
			else if (key == UIProperty.Enable)
			{
				ret = Enable;
			}
			else
			{
				retb = false;
			}
			return retb;
		}
		
		public void AddEntityParam(object key, object param)
		{
			ControllerExt cc = gameObject.GetComponent<ControllerExt>();
			if (cc == null)
			{
				cc = gameObject.AddComponent<ControllerExt>();
			}
			cc.addParam(key, param);
		}

		public void SetColorWithHexStr(string hexStr)
		{
			if(image)
			{
				byte r = 0;
				byte g = 0;
				byte b = 0;
				// Expects a #RRGGBB string: a string shorter than seven characters throws, a pair
				// that fails to parse leaves that channel at 0, and alpha is always 255; e.g.
				// #FF8000 gives (255, 128, 0).
				byte.TryParse(hexStr.Substring(1, 2), NumberStyles.HexNumber, null, out r);
				byte.TryParse(hexStr.Substring(3, 2), NumberStyles.HexNumber, null, out g);
				byte.TryParse(hexStr.Substring(5, 2), NumberStyles.HexNumber, null, out b);

				byte a = 255;

				Color32 c = new Color32(r,g,b,a);
				image.color = c;
			}
		}
	}
}
