/*
 * Animates a Slider's value changes with two overlaid fill images instead of jumping. Each change
 * comes from onValueChanged or from setting Levelup. It picks the up image when rising, or when
 * Levelup or IsOnlyIncrease forces rising, and the down image otherwise. The other image snaps to
 * the new value while Update lerps the chosen one over a time proportional to the distance. After
 * a run, Update either idles, hiding the handle after 0.8 s, or calls ChgIncrease to chain a fresh
 * run from zero.
 */
namespace UnityEngine.UI
{
    /*
    -建议使用接口方法 Levelup 触发，里面写死了加减问题，逻辑上视美术为进度条效果，可增长可减少。
    -如果策划自行修改玩法逻辑，需要进度条可以增长减少，建议添加新脚本继承或修改这个脚本。
     */

    [RequireComponent(typeof(Slider))]
    public class TweenDoubleSlider : MonoBehaviour
    {
        /// <summary>
        /// The image animated in the current run. ValueChangeHandler sets it to fillImageUp or
        /// fillImageDown.
        /// </summary>
        private Image curfillImage;
        [SerializeField]
        private Image m_FillImageUp;
        public Image fillImageUp { get { return m_FillImageUp; } set { m_FillImageUp = value; } }

        [SerializeField]
        private Image m_FillImageDown;

        public Image fillImageDown { get { return m_FillImageDown; } set { m_FillImageDown = value; } }

        [SerializeField]
        private RectTransform m_HandleRect;
        public RectTransform handleRect { get { return m_HandleRect; } set { m_HandleRect = value; } }

        /// <summary>
        /// 动画播放持续的时间 如果改变进度条 这个值为播放进度条到达采满状态需要使用的时间
        /// </summary>
        public float maxtime = 1.5f;
        private float _maxlen = 1;
        private float _needtm = 1;
        private float _curtm = 1;

        /// <summary>
        /// 动画表现为进度条
        /// </summary>
        private float _oldvalue;
        private float _newvalue;
        private float _curvalue;
        /// <summary>
        /// Target of the running animation. It equals _newvalue unless an increase-only run is
        /// heading to pb.maxValue first.
        /// </summary>
        private float _tempvalue = 1;
        /// <summary>
        /// 设置进度条数值变化效果，
        /// 注意：这个功能是能量条从0开始采满或者变化到多少，如之前采满能量条是为100进度满，这次数值剩余50，再次采集，不正常会突现为50的进度条，开启此功能会先采满增长变化。
        /// </summary>
        public bool IsOnlyIncrease = false;

        public bool IsTest = false;

        private int _levelup = 0;

        /// <summary>
        /// 连续触发次数，触发几次播放几次动画
        /// </summary>
        public int Levelup
		{
			get
			{
                return _levelup;
			}
			// A positive count set while no run is active starts one at once from the slider's
			// current value. Setting it while disabled or before Start resets it to 0.
			set
			{
                _levelup = value;

                if (_levelup > 0 && !_isUpdate && isEnabled && pb != null)
                {
                    ValueChangeHandler(pb.value);
                }
                else if(!isEnabled || pb == null)
                {
                    _levelup = 0;
                }
            }
		}

        private bool _isUpdate = false;
        private float _waithandletm;
        /// <summary>
        /// Marks the next value change to finish in one frame, so a re-enabled bar does not replay
        /// a long animation.
        /// </summary>
        void OnDisable()
        {
            isDisabled = true;
            isEnabled = false;
        }

        void OnEnable()
        {
            isEnabled = true;
        }

        private Slider pb = null;
        private bool isDisabled = true;

        private Axis axis;
        private bool reverseValue = false;
        private bool isEnabled = false;
        void Start()
        {
            // isDisabled starts true, so the first change after Start also snaps in one frame.
            isDisabled = true;
            isEnabled = true;
            pb = GetComponent<Slider>();
            pb.onValueChanged.AddListener(ValueChangeHandler);
            // Every value starts at the slider's current value, so nothing animates until the
            // first change.
            _oldvalue = pb.value;
            _newvalue = _oldvalue;
            _curvalue = _oldvalue;
            _tempvalue = _oldvalue;
            _isUpdate = false;

            if(fillImageDown != null)
                fillImageDown.fillAmount = _curvalue;

            if (fillImageUp != null)
                fillImageUp.fillAmount = _curvalue;
            if (m_HandleRect != null)
                m_HandleRect.gameObject.SetActive(false);
            // Slider range, used to turn a distance into a fraction of maxtime.
            _maxlen = pb.maxValue - pb.minValue;
            axis = pb.direction == Slider.Direction.LeftToRight || pb.direction == Slider.Direction.RightToLeft ? Axis.Horizontal : Axis.Vertical;
            // RightToLeft and TopToBottom place the handle at 1 minus the value.
            reverseValue = pb.direction == Slider.Direction.RightToLeft || pb.direction == Slider.Direction.TopToBottom;
        }

        void Update()
        {
            if (IsTest)
            {
                IsTest = false;
                ValueChangeHandler(pb.value);
                return;
            }
            if (!_isUpdate)
            {
                // While idle, the handle stays visible for the 0.8 s countdown, and any stored
                // Levelup is discarded each frame of it.
                if(_waithandletm > 0)
                {
                    _levelup = 0;
                    _waithandletm -= Time.deltaTime;
                    if(_waithandletm <=0 && m_HandleRect != null)
                        m_HandleRect.gameObject.SetActive(false);
                }
                return;
            }

            // The run has finished. Another starts while Levelup remains, or when the last run
            // stopped short of _newvalue, as when it filled to the maximum first.
            if (Mathf.Approximately(_tempvalue , _curvalue))
            {
                _isUpdate = false;
                _waithandletm = 0.8f;
                if (Levelup > 0)
                {
                    ChgIncrease();
                }
                else if (!Mathf.Approximately(_tempvalue, _newvalue))
                {
                    ChgIncrease();
                }
                return;
            }

            _curtm += Time.deltaTime;
            // Mathf.Lerp clamps its factor, so the value stops exactly at the target once _curtm
            // reaches _needtm.
            _curvalue = Mathf.Lerp(_oldvalue, _tempvalue, _curtm / _needtm);

            if(curfillImage != null)
                curfillImage.fillAmount = _curvalue;

            if (m_HandleRect != null)
            {
                Vector2 zero = Vector2.zero;
                Vector2 one = Vector2.one;
                float v = reverseValue ? 1 - _curvalue : _curvalue;
                // The Axis value 0 or 1 indexes x or y. Both anchors share v on that axis and span
                // 0 to 1 on the other, which places the handle as a line at the fill edge.
                one[(int)axis] = v;
                zero[(int)axis] = v;
                m_HandleRect.anchorMin = zero;
                m_HandleRect.anchorMax = one;
            }
                
        }

        /// <summary>
        /// 改变进度条的值处理方法
        /// </summary>
        /// <param name="val">进度条值</param>
        void ValueChangeHandler(float val)
        {
            if (m_HandleRect != null)
                m_HandleRect.gameObject.SetActive(true);
            _newvalue = val;

            _tempvalue = _newvalue;

            //真实上行下行状态为
            //1.数值前后值变化，如现在值大于之前值则，该值为上行值，否则下行值
            //2.可升级数值，该值为上行值
            //3.处于开启上行效果功能开启，数值需要始终为上行状态
            if (_newvalue > _curvalue || Levelup > 0 || IsOnlyIncrease)
            {
                // When rising, the down image jumps straight to the new value while the up image
                // grows toward it. Falling is the mirror, with the up image jumping.
                curfillImage = fillImageUp;

                if (fillImageDown != null)
                    fillImageDown.fillAmount = _newvalue;
            }
            else
            {
                curfillImage = fillImageDown;

                if(fillImageUp != null)
                    fillImageUp.fillAmount = _newvalue;
            }

            if(curfillImage != null)
                curfillImage.fillAmount = _curvalue;

            // Starting from the displayed value means a change arriving mid-run continues from
            // where the bar is rather than restarting.
            _oldvalue = _curvalue;
            // Levelup is consumed here only when no run is active. During a run, the completion
            // step in Update consumes it through ChgIncrease.
            if (IsOnlyIncrease && Levelup > 0)
            {
                //如果处于连续升级，为了显示动画效果，进度条会采满变化到目标状态
                _tempvalue = pb.maxValue;
                if (!_isUpdate)
                {
                    _levelup--;
                }
            }
            else if (IsOnlyIncrease && _newvalue < _curvalue)
            {
                // A decrease in increase-only mode first fills to the maximum. Update then
                // restarts from zero toward _newvalue.
                _tempvalue = pb.maxValue;
            }

            //并计算差值，得到动画播放应该播放多少时间
            float distance = Mathf.Abs(_tempvalue - _curvalue);
            // With a range of 0 to 1 and maxtime 1.5, moving from 0.2 to 0.8 gives 0.6 / 1 × 1.5 =
            // 0.9 s.
            _needtm = distance / _maxlen * maxtime;
            _curtm = 0;

            _isUpdate = true;

            if (isDisabled)
                _needtm = 0.001f;

            isDisabled = false;
        }

        /// <summary>
        /// Starts the next run from an empty bar on the image chosen last time. The target is the
        /// maximum for another level when IsOnlyIncrease is set, otherwise _newvalue. Levelup drops
        /// by one whenever it is positive.
        /// </summary>
        void ChgIncrease()
        {
            _isUpdate = true;
            isDisabled = false;
            if (m_HandleRect != null)
                m_HandleRect.gameObject.SetActive(true);
            if (IsOnlyIncrease && Levelup > 0)
            {
                _tempvalue = pb.maxValue;
                _levelup--;
            }
            else
            {
                _tempvalue = _newvalue;
                if (_levelup > 0)
                    _levelup--;
            }


            _curvalue = 0;
            
            if(curfillImage != null)
                curfillImage.fillAmount = _curvalue;
            _oldvalue = _curvalue;
            //并计算差值，得到动画播放应该播放多少时间
            float distance = Mathf.Abs(_tempvalue - _curvalue);
            _needtm = distance / _maxlen * maxtime;
            _curtm = 0;
        }

        /// <summary>
        /// These values double as Vector2 component indices when Update positions the handle.
        /// </summary>
        private enum Axis
        {
            Horizontal = 0,
            Vertical = 1
        }
    }
}
