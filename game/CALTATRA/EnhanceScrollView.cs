/*
 * Lays out the child MyUGUIEnhanceItem components as a carousel driven by one float,
 * curHorizontalValue. Each item adds its fixed CenterOffSet to that value and evaluates the
 * position, scale and depth curves, so the item whose sum lands on 0.5 sits centered, largest and
 * in front. Drags shift the value directly, and on release it snaps to the nearest item through a
 * timed lerp that Update runs. Clicks and arrow buttons turn the on-screen slot distance to a
 * chosen item into a value offset and tween there. When a tween ends, OnTweenOver highlights the
 * new center and reports its UIIndex; canChangeItem blocks new selections until then.
 */
namespace CALTATRA
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    using UnityEngine.EventSystems;
    using UnityEngine.Events;

    public class EnhanceScrollView : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        /// <summary>
        /// Start replaces this with a linear 0→1 ramp over 0..0.5 that ping-pongs, so depth peaks
        /// where value plus offset is 0.5 and falls to 0 at whole numbers; higher depth gives a
        /// later sibling index, which UGUI draws on top.
        /// </summary>
        AnimationCurve depthCurve = new AnimationCurve(
            new Keyframe(0.0f, 0.0f),
            new Keyframe(0.5f, 1.0f),
            new Keyframe(1.0f, 0.0f)
        );//深度曲线 curve 控制较大的值 深度大(显示前面) 0最近 1最远
        private AnimationCurve scaleCurve;//尺寸曲线 curve 控制参数为0.5时 尺寸为1 最大
        private AnimationCurve positionCurve;//位置曲线 curve 控制参数0.5时 位置居中
        /// <summary>
        /// Overwritten in Start with the RectTransform width; the 0..1 position curve output is
        /// multiplied by it to get local x.
        /// </summary>
        float totalHorizontalWidth = 500;//总体宽度
        public float yFixedPositionValue = 46;//做摆放时 有时需要指定y 轴的显示位置
        public float lerpDuration = 0.200f;//每次选择完 插值偏差
        public bool enableLerpTween = true;//开启速度曲线
        public float curHorizontalValue = 0.5f;//当前数值
        public bool IsLoop = true;
        /// <summary>
        /// Converts drag pixels into value units: with 0.001, a 100-pixel drag moves the value by
        /// 0.1.
        /// </summary>
        public float factor = 0.001f;
        /// <summary>
        /// Cleared when a release, click or arrow tween starts, and set again only when Update
        /// finishes that tween; selection by click or arrow does nothing while it is false.
        /// </summary>
        private bool canChangeItem = true;//可以切换
        /// <summary>
        /// Value spacing between neighbouring items, set in Start to 1/count rounded to four
        /// decimals; e.g. 7 items give 0.1429.
        /// </summary>
        float dFactor = 0.2f;//总体排序后， 每个图标减少的偏移量


        [Tooltip("The Start center index")]
        public int startCenterIndex = 0;//开始中心的索引
        /// <summary>
        /// Added to every computed x except the off-screen ±3000 used when IsLoop is false.
        /// </summary>
        public float OffPos = 0;//偏移值

        /// <summary>
        /// Start point of the Update lerp; the no-tween path sets it to the target, so a later
        /// tween starts from the value shown.
        /// </summary>
        private float originHorizontalValue = 0.1f;//初始值
        int depthFactor = 5;

        /// <summary>
        /// Elapsed tween time, reset to 0 when a tween starts and clamped to lerpDuration.
        /// </summary>
        float mCurrentDuration = 0;//当前持续时间

        /// <summary>
        /// Same items as listEnhanceItems, re-sorted by current x in SortEnhanceItem, so its order
        /// gives each item's on-screen RealIndex.
        /// </summary>
        List<MyUGUIEnhanceItem> listSortedItems = new List<MyUGUIEnhanceItem>();
        public bool IsVerticalScroll = false;
        bool isDrag = false;

        MyUGUIEnhanceItem curCenterItem; //当前中心
        MyUGUIEnhanceItem preCenterItem;//上一次选中的
        public UnityAction<int> curSelectItemCall;//当前选中回调

        /// <summary>
        /// True when the virtual center is the last item in sibling order; SetOnDragEnhanceViewEnd
        /// uses it to stop a non-looping view at that end.
        /// </summary>
        bool isEnd
        {
            get { return curVirtualCenterItem == endCenterItem; }
        }

        bool isBegin
        {
            get { return curVirtualCenterItem == beginCenterItem; }
        }

        /// <summary>
        /// First and last items in sibling order, set in Start; they are the limits of a
        /// non-looping view.
        /// </summary>
        MyUGUIEnhanceItem beginCenterItem, endCenterItem;//开始 结尾中心
        /// <summary>
        /// Item nearest the value while dragging, moved by SetOnDragEnhanceViewEnd; it can differ
        /// from curCenterItem, which changes only on release or selection.
        /// </summary>
        MyUGUIEnhanceItem curVirtualCenterItem;//当前虚拟

        void Awake()
        {

        }
        //排序规则
        public static int SortSibling(MyUGUIEnhanceItem a, MyUGUIEnhanceItem b)
        {
            // Orders items by hierarchy position, so the listEnhanceItems index, CurveOffSetIndex
            // and UIIndex follow sibling order as it is at Start.
            return a.transform.GetSiblingIndex().CompareTo(b.transform.GetSiblingIndex());
        }

        List<MyUGUIEnhanceItem> listEnhanceItems;

        // Use this for initialization
        void Start()
        {
            // Only active children are found, since includeInactive is not passed.
            MyUGUIEnhanceItem[] foundItems = gameObject.GetComponentsInChildren<MyUGUIEnhanceItem>();

            int offsetLoopCount = 2;
            if (foundItems != null && foundItems.Length > 0)
            {
                listEnhanceItems = new List<MyUGUIEnhanceItem>(foundItems);
                listEnhanceItems.Sort(SortSibling);
                // Items on either side of center, at least 2; e.g. 7 items give 3, and 4 items
                // give 2 because (4-1)/2 is 1.
                offsetLoopCount = Mathf.Max(2, (listEnhanceItems.Count - 1) / 2);
            }
            else
            {
                listEnhanceItems = new List<MyUGUIEnhanceItem>(0);
            }

            // Smallest scale, reached where value plus offset is 0 or 1; e.g. 3 gives one third.
            float decreaseFactor = 1f / offsetLoopCount;
            positionCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
            // Loop wrap repeats the 0..1 ease every whole unit, so 1.2 evaluates like 0.2 and the
            // items wrap around.
            positionCurve.preWrapMode = WrapMode.Loop;
            positionCurve.postWrapMode = WrapMode.Loop;

            depthCurve = AnimationCurve.Linear(0f, 0f, 0.5f, 1);
            depthCurve.preWrapMode = WrapMode.PingPong;
            depthCurve.postWrapMode = WrapMode.PingPong;

            // Grows from decreaseFactor at 0 to 1 at 0.5, and PingPong mirrors it back down to
            // decreaseFactor at 1.
            scaleCurve = AnimationCurve.Linear(0, decreaseFactor, 0.5f, 1f);
            scaleCurve.preWrapMode = WrapMode.PingPong;
            scaleCurve.postWrapMode = WrapMode.PingPong;

            canChangeItem = true;

            // Start needs at least one item, since the first and last elements are read below.
            int lengthCount = listEnhanceItems.Count;
            dFactor = Mathf.RoundToInt((1f / lengthCount) * 10000) * 0.0001f;

            // Item i gets dFactor*(i - (count-1) + centerOffset). For 7 items centerOffset is 3,
            // so offsets run -3..3 times 0.1429 and item 3 gets 0. For even counts the 0.1 shift
            // leaves no item at exactly 0; e.g. 6 items give 2.4 and offsets -2.6..2.4.
            float centerOffset = (lengthCount + 1) / 2f - 1; //从此开始挨个减少value
            if (lengthCount % 2 == 0) //偶数
            {
                centerOffset -= 0.1f;
            }
            int dx = 0;
            beginCenterItem = listEnhanceItems[0];
            endCenterItem = listEnhanceItems[lengthCount - 1];

            for (int i = lengthCount - 1; i >= 0; i--)
            {
                listEnhanceItems[i].SetScrollView(this);
                listEnhanceItems[i].CurveOffSetIndex = i;//通过index找 真实序号 小于0 或大于设定值 对值进行修正

                listEnhanceItems[i].CenterOffSet = dFactor * (centerOffset - dx);
                listEnhanceItems[i].SetSelectState(false);
                listEnhanceItems[i].UIIndex = i;//对点击事件捕捉
                dx++;
            }
            // This range check runs after the first and last elements are read, and it falls back
            // to the first item.
            if (startCenterIndex < 0 || startCenterIndex >= lengthCount)
            {
                Debug.LogError("## startCenterIndex < 0 || startCenterIndex >= listEnhanceItems.Count  out of index ##");
                startCenterIndex = 0;
            }
            listSortedItems = new List<MyUGUIEnhanceItem>(listEnhanceItems.ToArray());
            // Needs a RectTransform on this object, whose width scales the 0..1 position curve.
            totalHorizontalWidth = (base.transform as RectTransform).rect.width;
            curCenterItem = listEnhanceItems[startCenterIndex];
            curVirtualCenterItem = curCenterItem;

            // Picks the value whose sum with the start item's offset is 0.5, centering that item;
            // e.g. item 0 of 7 has offset -0.4287, giving 0.9287. The immediate apply also
            // highlights it and fires curSelectItemCall.
            curHorizontalValue = 0.5f - curCenterItem.CenterOffSet;
            LerpTweenToTarget(0, curHorizontalValue, false);
        }

        #region Common Method
        //每帧更新
        // Update is called once per frame
        void Update()
        {
            // False when idle or after an immediate apply, so Update animates only while a
            // release, click or arrow tween is active.
            if (enableLerpTween == false)
            {
                return;
            }
            mCurrentDuration += Time.deltaTime;
            if (mCurrentDuration > lerpDuration)
            {
                mCurrentDuration = lerpDuration;
            }
            float curHorizontalOffsetPercentage = mCurrentDuration / lerpDuration;
            // Linear blend from origin to target by elapsed fraction; e.g. halfway through,
            // 0.62→0.6429 gives about 0.6315.
            float lerpPercentage = Mathf.Lerp(originHorizontalValue, curHorizontalValue, curHorizontalOffsetPercentage);
            UpdateEnhanceScrollView(lerpPercentage);
            // The clamp makes the last frame land exactly on the target; then selection is
            // unlocked and OnTweenOver highlights the new center.
            if (mCurrentDuration >= lerpDuration)
            {
                canChangeItem = true;
                enableLerpTween = false;
                OnTweenOver();
            }
        }


        #endregion

        #region Drag Callback
        //开始拖曳
        public void OnBeginDrag(PointerEventData eventData)
        {
            isDrag = true;
        }

        //当前结束拖曳
        public void OnEndDrag(PointerEventData eventData)
        {
            OnDragEnhanceViewEnd();
        }

        //拖曳中
        public void OnDrag(PointerEventData eventData)
        {
            OnDragEnhanceViewMove(eventData.delta);
        }

        /// <summary>
        /// Applies a drag delta straight to curHorizontalValue with no tween. The candidate value
        /// is checked first, so a non-looping view can refuse it, and vertical mode subtracts
        /// delta.y. Each accepted move takes the immediate path, which also calls OnTweenOver and
        /// so fires curSelectItemCall for the unchanged center.
        /// </summary>
        public void OnDragEnhanceViewMove(Vector2 delta)
        {
            if (IsVerticalScroll)
            {
                if (Mathf.Abs(delta.y) > 0)
                {
                    float testValue = curHorizontalValue;
                    testValue -= delta.y * factor;
                    if (!SetOnDragEnhanceViewEnd(testValue, -delta.y))
                    {
                        return;
                    }
                    curHorizontalValue -= delta.y * factor;
                    LerpTweenToTarget(0, curHorizontalValue);
                }
            }
            else
            {
                if (Mathf.Abs(delta.x) > 0)
                {
                    float testValue = curHorizontalValue;
                    testValue += delta.x * factor;
                    if (!SetOnDragEnhanceViewEnd(testValue, delta.x))
                    {
                        return;
                    }
                    curHorizontalValue += delta.x * factor;
                    LerpTweenToTarget(0, curHorizontalValue);
                }
            }
        }

        //拖曳结束
        public void OnDragEnhanceViewEnd()
        {
            // Snaps to the item whose centering value has the same fractional part as the current
            // value: target is +0.5 or -0.5 by sign, and each item scores |frac - |target -
            // offset||. With 7 items and value 0.62, item 2 (offset -0.1429) scores |0.62 -
            // 0.6429| = 0.0229, the lowest, so destValue = 0 + 0.5 + 0.1429 = 0.6429 and item 2
            // ends at exactly 0.5.
            int nearestIndex = 0;
            var decimalNumber = Mathf.Abs(curHorizontalValue - (int)curHorizontalValue);
            float minDistance = float.MaxValue;
            float target = 0.5f * (curHorizontalValue < 0 ? -1 : 1);

            for (int i = 0; i < listEnhanceItems.Count; i++)
            {
                // Every item but the current center loses its highlight here; the center keeps it
                // until OnTweenOver moves it via preCenterItem.
                if (listEnhanceItems[i] != curCenterItem)
                {
                    listEnhanceItems[i].SetSelectState(false);
                }
                float offset = Mathf.Abs(decimalNumber - Mathf.Abs((target) - listEnhanceItems[i].CenterOffSet));
                if (offset < minDistance)
                {
                    nearestIndex = i;
                    minDistance = offset;
                }
            }
            originHorizontalValue = curHorizontalValue;
            // The integer part of the value is kept, so the snap stays within the current wrap
            // cycle.
            float destValue = (int)curHorizontalValue + (target - listEnhanceItems[nearestIndex].CenterOffSet);
            preCenterItem = curCenterItem;
            curCenterItem = listEnhanceItems[nearestIndex];

            curVirtualCenterItem = curCenterItem;
            LerpTweenToTarget(originHorizontalValue, destValue, true);

            canChangeItem = false;
            isDrag = false;
        }

        /// <summary>
        /// Without needTween the value is applied at once: RealIndex is recomputed from the
        /// previous layout, the items are placed, OnTweenOver runs and enableLerpTween ends false.
        /// With needTween only the start, the target and a reset timer are stored, and Update
        /// animates over lerpDuration.
        /// </summary>
        private void LerpTweenToTarget(float originValue, float targetValue, bool needTween = false)
        {
            if (!needTween) //不要过度动画
            {
                SortEnhanceItem();
                originHorizontalValue = targetValue;
                UpdateEnhanceScrollView(targetValue);
                OnTweenOver();
            }
            else
            {
                originHorizontalValue = originValue;
                curHorizontalValue = targetValue;
                mCurrentDuration = 0;
            }
            enableLerpTween = needTween;
        }


        //高速刷新
        public void UpdateEnhanceScrollView(float fValue)
        {
            // Every item is placed from the same value plus its own offset; the count is passed so
            // depth 0..1 maps onto sibling indexes.
            for (int i = 0; i < listEnhanceItems.Count; i++)
            {
                MyUGUIEnhanceItem item = listEnhanceItems[i];
                float v = GetXPosValue(fValue, item.CenterOffSet);
                float scaleValue = GetScaleValue(fValue, item.CenterOffSet);
                float depthValue = depthCurve.Evaluate(fValue + item.CenterOffSet);
                item.UpdateScrollViewItems(v, depthValue, depthFactor, listEnhanceItems.Count, yFixedPositionValue, scaleValue);
            }
        }

        //过渡动画结束
        private void OnTweenOver()
        {
            // preCenterItem is unhighlighted before curCenterItem is highlighted, so if both are
            // the same item it ends highlighted.
            if (preCenterItem != null)
            {
                preCenterItem.SetSelectState(false);
            }
            if (curCenterItem != null)
            {
                curCenterItem.SetSelectState(true);
                if (curSelectItemCall != null)
                {
                    curSelectItemCall(curCenterItem.UIIndex);
                }
            }
        }


        float GetScaleValue(float sliderValue, float added)
        {
            return scaleCurve.Evaluate(sliderValue + added);
        }

        float GetXPosValue(float sliderValue, float added)
        {
            // In loop mode the curve wraps every whole unit; otherwise an item whose sum leaves
            // 0..1 is sent to x = ±3000 without OffPos.
            float xValue = sliderValue + added;
            float realXValue = positionCurve.Evaluate(xValue) * totalHorizontalWidth;
            if (IsLoop == false)
            {
                if (xValue > 1)
                {
                    return 3000;
                }
                else if (xValue < 0)
                {
                    return -3000;
                }
            }
            return realXValue + OffPos;
        }

        /// <summary>
        /// 获取到目标选中位置需要的平滑次数， 采用位置曲线
        /// </summary>
        int GetMoveCurveFactorCount(MyUGUIEnhanceItem preCenterItem, MyUGUIEnhanceItem newCenterItem)
        {
            // Sorting first refreshes RealIndex from the current x, so the result is how many
            // on-screen slots separate the items; e.g. RealIndex 3 and 5 give 2.
            SortEnhanceItem();
            int count = Mathf.Abs(newCenterItem.RealIndex) - Mathf.Abs(preCenterItem.RealIndex);
            return Mathf.Abs(count);
        }
        public static int SortPosition(MyUGUIEnhanceItem a, MyUGUIEnhanceItem b)
        {
            return a.transform.localPosition.x.CompareTo(b.transform.localPosition.x);
        }

        private void SortEnhanceItem()
        {
            // Left to right by localPosition.x, so RealIndex 0 is the leftmost item.
            listSortedItems.Sort(SortPosition); //从左到右位置排序

            for (int i = listSortedItems.Count - 1; i >= 0; i--)
            {
                listSortedItems[i].RealIndex = i;//通过index找 真实序号 小于0 或大于设定值 对值进行修正
            }
        }

        /// <summary>
        /// 设置选中目标
        /// </summary>
        public void SetHorizontalTargetItemIndex(MyUGUIEnhanceItem selectItem)
        {
            // Ignored while a tween runs or when the current center is picked again. The chosen
            // item's x is compared with the curve midpoint to tell its side, and the slot distance
            // times dFactor becomes the offset; an item two slots right of center with 7 items
            // gives -0.2858, since lowering the value brings higher-index items to 0.5.
            if (!canChangeItem)//不是可以换值
            {
                return;
            }
            if (curCenterItem == selectItem) // 点了中心就不切换东西了
            {
                return;
            }
            canChangeItem = false;
            preCenterItem = curCenterItem;
            curCenterItem = selectItem;
            float xValue = positionCurve.Evaluate(0.5f) * totalHorizontalWidth;
            bool right = false;
            if (selectItem.transform.localPosition.x > xValue)
            {
                right = true;
            }
            int np = GetMoveCurveFactorCount(preCenterItem, selectItem); //位置偏移
            float offset = 0f;
            if (right)
            {
                offset = -dFactor * np;
            }
            else
            {
                offset = dFactor * np;
            }
            float originValue = curHorizontalValue;
            // With delx 0 this never refuses; it only moves curVirtualCenterItem to the new value,
            // and its result is not used.
            SetOnDragEnhanceViewEnd(curHorizontalValue + offset, 0);//修正用的
            LerpTweenToTarget(originValue, curHorizontalValue + offset, true);
        }

        /// <summary>
        /// 按箭头 - 》
        /// </summary>
        public void OnBtnRightClick()
        {
            if (!canChangeItem)
            {
                return;
            }

            // Next item by CurveOffSetIndex, wrapping from last to first whether or not IsLoop is
            // set.
            int index = curCenterItem.CurveOffSetIndex + 1;
            if (index > listEnhanceItems.Count - 1)
            {
                index = 0;
            }
            SetHorizontalTargetItemIndex(listEnhanceItems[index]);
        }

        /// <summary>
        /// 按箭头 《-
        /// </summary>
        public void OnBtnLeftClick()
        {
            if (!canChangeItem)
            {
                return;
            }
            // Previous item by CurveOffSetIndex, wrapping from first to last.
            int index = curCenterItem.CurveOffSetIndex - 1;
            if (index < 0)
            {
                index = listEnhanceItems.Count - 1;
            }
            SetHorizontalTargetItemIndex(listEnhanceItems[index]);
        }

        /// <summary>
        /// 设置界限
        /// </summary>
        public bool SetOnDragEnhanceViewEnd(float chi, float delx)
        {
            // Always accepts in loop mode. Otherwise it finds the item nearest chi with the same
            // scoring as on release, and accepts if that item is already the virtual center.
            // Raising the value centers lower-index items, so at the first item a positive delx
            // that changes the nearest item is refused, and likewise a negative delx at the last;
            // an accepted change moves curVirtualCenterItem.
            if (IsLoop)
            {
                return true;
            }

            bool bEnd = isEnd;
            bool bBegin = isBegin;

            int nearestIndex = 0;
            var decimalNumber = Mathf.Abs(chi - (int)chi);
            float minDistance = float.MaxValue;
            float target = 0.5f * (chi < 0 ? -1 : 1);

            for (int i = 0; i < listEnhanceItems.Count; i++)
            {
                float offset = (Mathf.Abs(Mathf.Abs(decimalNumber) - Mathf.Abs((target) - listEnhanceItems[i].CenterOffSet)));
                if (offset < minDistance)
                {
                    nearestIndex = i;
                    minDistance = offset;
                }
            }

            if (listEnhanceItems[nearestIndex] == curVirtualCenterItem)
            {
                return true;
            }
            if (bBegin && delx > 0)
            {
                if (listEnhanceItems[nearestIndex] != beginCenterItem)
                {
                    return false;
                }
            }
            if (bEnd && delx < 0)
            {
                if (listEnhanceItems[nearestIndex] != endCenterItem)
                {
                    return false;
                }
            }
            curVirtualCenterItem = listEnhanceItems[nearestIndex];
            return true;
        }


    }
    #endregion
}
