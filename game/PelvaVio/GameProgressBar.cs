/*
 * Wraps a Unity Slider as a progress bar whose value is either written straight to the slider or
 * animated by an optional UISliderController toward a target. Slider value changes are forwarded
 * to OnValueChanged subscribers, and the controller's completion is forwarded to onTweenDone
 * subscribers. The "Foreground" image and "num" label children are looked up lazily on first use.
 * Scripts can set the change handler and the progress value, and read the value, through
 * UIProperty keys, after the base component has had the first chance to handle each key.
 */
using System;
using CALTATRA;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using UnityEngine.Events;
namespace PelvaVio
{
    public class GameProgressBar : GameUIComponent
    {
        protected Slider pb;
        protected UISliderController mController;
        protected GameImage _frontBar;
        /// <summary>
        /// This flag makes the "Foreground" lookup run at most once, so a missing child is not
        /// searched for again on every access.
        /// </summary>
        private bool _fontBarInit = false;
        protected GameLabel _lbNum;
        private bool _lbNumInit = false;
        /// <summary>
        /// Multicast delegate that is read when the tween finishes, so handlers added at any time
        /// before completion are called.
        /// </summary>
        public Action onTweenDone = null;
        /// <summary>
        /// Needs a Slider on the same GameObject and resets it to 0; the tween controller and the
        /// TweenDoubleSlider are optional and may stay null.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();
            pb = GetComponent<Slider>();
            pb.value = 0;
            mController = GetComponent<UISliderController>();
            if(mController != null)
            {
                // The method is assigned rather than the onTweenDone delegate itself, so later
                // changes to onTweenDone are still seen by the controller.
                mController.onTweenDone = OnTweenDone;
            }
            pb.onValueChanged.AddListener(ValueChangeHandler);
            doubleSlider = GetComponent<TweenDoubleSlider>();
        }

        /// <summary>
        /// Reads 0 and ignores writes when no TweenDoubleSlider is attached; a write adds the given
        /// amount to the current Levelup.
        /// </summary>
        public int LevelUp
        {
            get{
                if(doubleSlider != null)
                {
                    return doubleSlider.Levelup;
                }
                return 0;
            }
            set{
                if(doubleSlider != null)
                {
                    doubleSlider.Levelup += value;
                }
            }
        }
        public event Action < float > OnValueChanged;
        private TweenDoubleSlider doubleSlider;

		private GameImage frontBar
		{
			get
			{
				if (_frontBar == null && !_fontBarInit)
				{
                    _fontBarInit = true;
					_frontBar = Make<GameImage>("Foreground");
				}
				return _frontBar;
			}
		}

		private GameLabel lbNum
		{
			get
			{
				// As with the foreground image, the flag limits the "num" lookup to a single
				// attempt.
				if (_lbNum == null && !_lbNumInit)
				{
                    _lbNumInit = true;
					_lbNum = Make<GameLabel>("num");
				}
				return _lbNum;
			}
		}


        public bool Enable
        {
            set
            {
                pb.interactable = value;
            }
            get{ return pb.interactable;}
        }

        public virtual float MinValue
        {
            set
            {
                // A NaN bound is replaced by 0 before it reaches the slider.
                if (float.IsNaN(value))
                {
                    value = 0;
                }
                pb.minValue = value;
            }
            get
            {
                return pb.minValue;
            }
        }

        public virtual float MaxValue
        {
            set
            {
                if (float.IsNaN(value))
                {
                    value = 0;
                }
                pb.maxValue = value;
            }
            get{ return pb.maxValue;}
        }

        public bool WholeNumber
        {
            get
            {
                return pb.wholeNumbers;
            }
            set
            {
                pb.wholeNumbers = value;
            }
        }

        /// <summary>
        /// Write-only switches passed to the tween controller; they have no effect while no
        /// controller is attached.
        /// </summary>
        public bool DoIncrease
        {
            set
            {
                if(mController != null)
                {
                    mController.ControlIncrease = value;
                }
            }
        }

        public bool DoDecrease
        {
            set
            {
                if(mController != null)
                {
                    mController.ControlDecrease = value;
                }
            }
        }

        public float SliderSpeedPerSecond
        {
            set
            {
                if(mController != null)
                {
                    mController.SliderSpeedPerSecond = value;
                }
            }
        }
        /// <summary>
        /// Sets the target that the controller animates toward; without a controller the call does
        /// nothing.
        /// </summary>
        public void SetValueTween(float val)
        {
            if(mController != null)
            {
                mController.TargetValue = val;
            }
        }
        /// <summary>
        /// Adds a controller only if none exists, so repeated calls never stack components, and
        /// hooks its completion the same way OnInit does.
        /// </summary>
        public void AddTweenController()
        {
            if(mController == null)
            {
                mController = gameObject.AddComponent<UISliderController>();
                if(mController != null)
                {
                    mController.onTweenDone = OnTweenDone;
                }
            }
        }

        public void ClearTweenCurrValue()
        {
            if(mController!=null)
            {
                mController.ClearCurrValue();
            }
        }
        public virtual float Value
        {
            set{
                if (float.IsNaN(value))
                {
                    value = 0;
                }
                if (mController != null)
                {
                }
                else
                {
                    pb.value = value;
                }
            }
            get{
                // While a controller exists, the animated current value is reported instead of the
                // slider's own value.
                if(mController!=null)
                {
                    return mController.CurrValue;
                }
                return pb.value;
            }
        }

        /// <summary>
        /// Reads as an empty string when there is no "num" child.
        /// </summary>
        public string ValueStr
        {
            set
            {
                if (lbNum != null)
                {
                    lbNum.Text = value;
                }
            }
            get
            {
                return lbNum == null ? string.Empty : lbNum.Text;
            }
        }

        /// <summary>
        /// The sprite is set and read by name on the "Foreground" image.
        /// </summary>
        public string StyleName
        {
            set
            {
                frontBar.Sprite = value;
            }
            get { return frontBar.Sprite; }
        }

        void ValueChangeHandler(float val)
        {
            if(OnValueChanged != null)
            {
                OnValueChanged(val);
            }
        }

        protected override bool SetPropertyImpl(UIProperty key, object val)
        {
            // The base class handles a key first; only keys it rejects reach this class's own
            // handling.
            bool ret = base.SetPropertyImpl(key, val);
            if (ret)
            {
                return ret;
            }
            return MySetPropertyImpl(key, val);
        }

        /// <summary>
        /// Removing before adding keeps the same handler from being subscribed twice, and the
        /// removal does nothing if it was absent.
        /// </summary>
        public void AddValueChangeHandler(Action<float> handler)
        {
            this.OnValueChanged -= handler;
            this.OnValueChanged += handler;
        }

        bool MySetPropertyImpl(UIProperty key, object val)
        {
            bool ret = true;
            if (key == UIProperty.ValueHandler)
            {
                // The Lua function is wrapped as an Action<float>, and the assignment replaces
                // every existing subscriber, including those added through AddValueChangeHandler.
                Action<float> func = DelegateFactory.CreateDelegate(typeof(Action<float>), (LuaFunction)val) as Action<float>;
                this.OnValueChanged = delegate(float fval)
                {
                    func(fval);
                };
            }
            else if(key == UIProperty.ProgVal)
            {
                // The value is parsed from its string form and goes through the Value setter, so
                // NaN becomes 0; a non-numeric string makes float.Parse throw.
                Value = float.Parse(val.ToString());
            }
            else{
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// After the base class, only ProgVal can be read here, and it returns the same value as
        /// the Value getter.
        /// </summary>
        protected override bool GetPropertyImpl(UIProperty key, ref object ret)
        {
            bool bRet = base.GetPropertyImpl(key, ref ret);
            if (bRet)
            {
                return bRet;
            }
            bRet = true;
            if (key == UIProperty.ProgVal)
            {
                ret = Value;
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        void OnTweenDone()
        {
            if(onTweenDone!=null)
            {
                onTweenDone();
            }
        }

        /// <summary>
        /// Null is ignored, and the remove-then-add pair stops a callback from being registered
        /// twice.
        /// </summary>
        public void AddTweenDoneCallBack(Action action)
        {
            if(action!=null)
            {
                onTweenDone -= action;
                onTweenDone += action;
            }
        }

        public void RemoveTweenDoneCallBack(Action action)
        {
            if(action!=null)
            {
                onTweenDone -= action;
            }
        }

		/// <summary>
		/// Both delegate lists are dropped after the base teardown, so a disposed bar calls out to
		/// no one.
		/// </summary>
		public override void Dispose()
		{
            base.Dispose();
			OnValueChanged = null;
            onTweenDone = null;
		}
    }
}
