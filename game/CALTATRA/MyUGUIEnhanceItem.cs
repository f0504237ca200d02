/*
 * Serves as the per-item part of the carousel. SetScrollView binds the item to its
 * EnhanceScrollView, which then sets its position, scale and sibling order through
 * UpdateScrollViewItems. Drag start, move and end events from DragEventTriggerListener are
 * forwarded to the view, and a click asks the view to center this item unless a drag is in
 * progress. SetSelectState tints the item's Image and RawImage children white when centered and
 * gray otherwise, shows setImage only when centered, and raises selectStateCall.
 */
namespace CALTATRA
{
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.EventSystems;
    using UnityEngine.Events;

    public class MyUGUIEnhanceItem : MonoBehaviour
    {
        EnhanceScrollView enhanceScrollView;//增强滚轮
        public UnityAction<bool> selectStateCall;//选择状态回调

        private int curveOffSetIndex;//关联view中的位置
        public int CurveOffSetIndex { get { return curveOffSetIndex; } set { curveOffSetIndex = value; } }
        int uiIndex; //点击时回调
        public int UIIndex
        {
            get { return uiIndex; }
            set { uiIndex = value; }
        }

        private bool mIsCenter;//是否在中央
        private int curRealIndex;//真实的索引
        private float dCurveCenterOffset;//当前在控件中的位置，由view设置
        /// <summary>
        /// Turning it back on reapplies the stored center state, since tinting is skipped while
        /// disabled; setImage and selectStateCall still update while disabled.
        /// </summary>
        public bool IsEnable
        {
            get { return bEnable; }
            set
            {
                bEnable = value;
                if (value)
                {
                    SetSelectState(mIsCenter);
                }
            }
        }

        public int RealIndex
        {
            get { return curRealIndex; }
            set { curRealIndex = value; }
        }
        public float CenterOffSet
        {
            get { return dCurveCenterOffset; }
            set { dCurveCenterOffset = value; }
        }
        Transform mTrs;
        private bool bEnable = true;//是否启用
        public Image setImage;//，标识设置中心
        public bool setColor = true;//是否设置颜色
        private RawImage[] rawImages;//贴图
        private Image[] mImages;
        // Use this for initialization
        void Awake()
        {
            // Cached here because UpdateScrollViewItems writes through mTrs and can be called from
            // the view's Start.
            mTrs = transform;
        }

        // Use this for initialization
        void Start()
        {
            rawImages = GetComponentsInChildren<RawImage>();
            mImages = GetComponentsInChildren<Image>();

            DragEventTriggerListener.Get(gameObject).onDrag += OnDrag;
            DragEventTriggerListener.Get(gameObject).onDragStart += OnBeginDrag;
            DragEventTriggerListener.Get(gameObject).onDragEnd += OnEndDrag;
            EventTriggerListener.Get(gameObject).onClick += OnClickUGUIButton;
            // Reapplies a state the view may have set before these arrays existed, when the tint
            // step was skipped.
            SetSelectState(mIsCenter);
        }
        bool isDraging = false;
        //开始
        public void OnBeginDrag(GameObject go, Vector2 delta)
        {
            // Set during a drag so OnClickUGUIButton ignores clicks; the view's OnBeginDrag does
            // not read its argument, so null is passed.
            isDraging = true;
            if (enhanceScrollView != null)
            {
                enhanceScrollView.OnBeginDrag(null);
            }
        }
        //拖曳
        public void OnDrag(GameObject go, Vector2 delta, Vector2 pos)
        {
            if (enhanceScrollView != null)
            {
                enhanceScrollView.OnDragEnhanceViewMove(delta);
            }
        }
        //结束
        public void OnEndDrag(GameObject go, Vector2 delta)
        {
            isDraging = false;
            if (enhanceScrollView != null)
            {
                enhanceScrollView.OnDragEnhanceViewEnd();   //pos切换的值
            }
        }

        //设置所属增程类
        public void SetScrollView(EnhanceScrollView view)
        {
            enhanceScrollView = view;
        }

        //更新
        public void UpdateScrollViewItems(float xValue, float depthCurveValue, int depthFactor,
        float itemCount, float yValue, float scaleValue)
        {
            // Starting from Vector3.one leaves z at 1 for both position and scale.
            Vector3 v = Vector3.one;
            Vector3 scale = Vector3.one;
            v.x = xValue;
            v.y = yValue;
            mTrs.localPosition = v;
            SetItemDepth(depthCurveValue, depthFactor, itemCount);
            scale.x = scale.y = scaleValue;
            mTrs.localScale = scale;
        }

        //点击
        private void OnClickUGUIButton(UnityEngine.GameObject go)
        {
            if (enhanceScrollView != null && !isDraging)
            {
                enhanceScrollView.SetHorizontalTargetItemIndex(this);//按下想激活的 view会回调 设置中心
            }
        }

        //控制层级
        protected void SetItemDepth(float depthCurveValue, int depthFactor, float itemCount)
        {
            // Higher depth gives a later sibling, drawn on top; e.g. depth 0.5 with 7 items gives
            // 3. The view sorted its list by sibling index only once in Start, so this reordering
            // does not change item indexes.
            int index = (int)(depthCurveValue * itemCount);
            transform.SetSiblingIndex(index);
        }

        //设置 编号更新
        public void SetSelectState(bool isCenter)
        {
            mIsCenter = isCenter;
            if (setColor)
            {
                // Tinting needs setColor, IsEnable and the arrays gathered in Start.
                if (rawImages != null && IsEnable)
                {
                    foreach (var rawImage in rawImages)
                    {
                        rawImage.color = isCenter ? Color.white : Color.gray;
                    }
                }

                if (mImages != null && IsEnable)
                {
                    foreach (var image in mImages)
                    {
                        image.color = isCenter ? Color.white : Color.gray;
                    }
                }
            }
            if (setImage != null)
            {
                setImage.gameObject.SetActive(isCenter);
            }
            if (selectStateCall != null)
            {
                selectStateCall(isCenter);
            }
        }


    }
}
