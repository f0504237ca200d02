/*
 * Lays out the child CircleScrollItem components either in a horizontal row or on a circular arc.
 * It moves them by pointer drag deltas and hides any item that leaves the view's bounds. When no
 * drag is in progress, it eases the item at CurrentCenterIndex toward the view's center point
 * (0,0) and carries every other item along by the same step. Items report clicks back through
 * Select, which changes that index, so Update then glides the clicked item to the center. Start
 * must run first, because it collects the items and gives each one its parent and index.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace CALTATRA
{
    /// <summary>
    /// Holds the per-item state that the view drives. Position reads and writes the RectTransform's
    /// anchoredPosition, Radian is the item's current angle on the circle, and Index is its slot in
    /// the view's array; clicks are forwarded to the parent view.
    /// </summary>
    public class CircleScrollItem : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_SelectedBackground = null;

        private CircleScrollView m_Parent = null;
        public int Index { get; private set; }

        private RectTransform _rect_transform;
        /// <summary>
        /// Looks up the RectTransform once and caches it; a missing component gives null, which
        /// Width and Height answer with a fallback of 50.
        /// </summary>
        private RectTransform m_RectTransform
        {
            get
            {
                if (null == _rect_transform)
                {
                    _rect_transform = this.gameObject.GetComponent<RectTransform>();
                }

                return _rect_transform;
            }
        }


        public float Width
        {
            get
            {
                if (null != m_RectTransform)
                {
                    return m_RectTransform.sizeDelta.x;
                }

                return 50;
            }
        }
        public float Height
        {
            get
            {
                if (null != m_RectTransform)
                {
                    return m_RectTransform.sizeDelta.y;
                }

                return 50;
            }
        }

        /// <summary>
        /// Unlike Width and Height, Position has no null check, so the item must sit on a
        /// RectTransform.
        /// </summary>
        public Vector2 Position
        {
            get
            {
                return m_RectTransform.anchoredPosition;
            }
            set
            {
                m_RectTransform.anchoredPosition = value;
            }
        }

        public float CenterOffset { get; set; }
        /// <summary>
        /// Angle in radians used in circle mode; the view sets it at layout and then adds to or
        /// subtracts from it without wrapping, recomputing Position from it each time.
        /// </summary>
        public float Radian { get; set; }

        private void Start()
        {
            EventTriggerListener listener = EventTriggerListener.Get(this.gameObject);
            listener.onClick += new EventTriggerListener.VoidDelegate(OnClick);
        }

        public void SetIndex(int idx)
        {
            this.Index = idx;
        }

        public void SetParent(CircleScrollView view)
        {
            m_Parent = view;
        }

        public void SetSelected(bool bShow)
        {
            if (m_SelectedBackground != null)
            {
                m_SelectedBackground.SetActive(bShow);
            }
        }

        /// <summary>
        /// Clicks that arrive before the view's layout pass has called SetParent are ignored.
        /// </summary>
        private void OnClick(GameObject go)
        {
            if (m_Parent != null)
            {
                m_Parent.Select(Index);
            }
        }
    }
}

namespace CALTATRA
{
    /// <summary>
    /// The event system calls the three drag interfaces for pointer drags over this object; OnDrag
    /// moves the items, and the begin/end pair toggles m_IsDrag, which switches Update's easing off
    /// and on.
    /// </summary>
    public class CircleScrollView : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        public class EventEmpty : UnityEvent { }
        public class EventInt : UnityEvent<int> { }

        /// <summary>
        /// When true, Update re-runs the layout every frame, which resets every position and
        /// Radian.
        /// </summary>
        private bool TestInit = false;

        /// <summary>
        /// Tolerance per axis, in anchoredPosition units, within which the centered item counts as
        /// arrived and easing stops.
        /// </summary>
        private const float kCenterOffset = 5;

        [SerializeField]
        private bool m_Horizontal = true;
        [SerializeField]
        private bool m_Vertical;

        [SerializeField]
        private bool m_Loop;
        /// <summary>
        /// Distance past center that the first or last item may be dragged when looping is off.
        /// </summary>
        [SerializeField]
        private float m_Elasticity = 5;

        [Header("拖拽系数")]
        [SerializeField]
        private float m_DeltaFactor = 0.1f;

        [Header("Item间隔")]
        [SerializeField]
        private float m_Interval = 80;

        [Header("是否为圆形")]
        [SerializeField]
        private bool m_IsCircleType;
        [SerializeField]
        private float m_CircleRadius = 10;
        [SerializeField]
        private float m_StepAngle = 15;
        [SerializeField]
        private Vector2 m_CircleOrigin = Vector2.zero;
        /// <summary>
        /// Scales drag units into degrees of rotation: with 0.1, a 20-unit drag turns every item
        /// 2°.
        /// </summary>
        [SerializeField]
        private float m_CircleDragCoeff = 0.1f;
        /// <summary>
        /// Multiplied by deltaTime to give the LerpAngle weight for circular easing.
        /// </summary>
        [SerializeField, Range(0,1)]
        private float m_CircleElasticityFactor = 0.8f;

        private float m_CenterOffset = 0.0001f;

        private RectTransform _rect_transform;
        private RectTransform m_RectTransform
        {
            get
            {
                if (null == _rect_transform)
                {
                    _rect_transform = this.gameObject.GetComponent<RectTransform>();
                }

                return _rect_transform;
            }
        }

        private float Width
        {
            get
            {
                if (m_RectTransform != null)
                {
                    return m_RectTransform.sizeDelta.x;
                }

                return 0;
            }
        }
        private float Height
        {
            get
            {
                if (m_RectTransform != null)
                {
                    return m_RectTransform.sizeDelta.y;
                }
                return 0;
            }
        }

        private float HalfWidth
        {
            get
            {
                return Width / 2;
            }
        }
        private float HalfHeight
        {
            get
            {
                return Height / 2;
            }
        }

        private CircleScrollItem[] m_Items { get; set; }
        /// <summary>
        /// Index of the last item, or 0 when there are none, so an empty array shares the head's
        /// index.
        /// </summary>
        private int m_TailIndex
        {
            get
            {
                if (m_Items != null && m_Items.Length > 0)
                {
                    return m_Items.Length - 1;
                }

                return 0;
            }
        }

        public UnityAction OnItemDragStart;
        public UnityAction OnItemDragFinish;
        public UnityAction OnItemClicked;
        public int CurrentCenterIndex;

        /// <summary>
        /// Vector from the circle origin to the view's center (0,0); circular easing measures each
        /// item's angle against it.
        /// </summary>
        private Vector2 CenterVector
        {
            get
            {
                return Vector2.zero - m_CircleOrigin;
            }
        }

        private bool m_IsInited = false;
        private bool m_IsDrag = false;
        /// <summary>
        /// Head index used by the edge check in UpdateItemsPosition; nothing here changes it from
        /// 0.
        /// </summary>
        private int m_HeaderIndex = 0;

        /// <summary>
        /// Called by items when clicked: records the index, highlights that item and raises
        /// OnItemClicked; Update then eases that item to the center on the following frames.
        /// </summary>
        public void Select(int index)
        {
            CurrentCenterIndex = index;
            UpdateSelectedScrollItem(index);
            if (OnItemClicked != null)
            {
                OnItemClicked();
            }
        }

        private void Start()
        {
            // Only active children are collected, and only here, so items added or activated later
            // are not part of the view.
            m_Items = base.GetComponentsInChildren<CircleScrollItem>();
            // Layout also gives each item its parent and index, and click forwarding depends on
            // both.
            InitItemsPositions();
            m_IsInited = true;
        }

        private void Update()
        {
            if (TestInit)
            {
                InitItemsPositions();
            }

            float deltaTime = Time.deltaTime;
            if (m_Items == null)
            {
                return;
            }

            // Easing runs only while no drag is in progress and the index is valid, and it stops
            // once the item is within kCenterOffset on both axes.
            if (!m_IsDrag && CurrentCenterIndex >= 0 && CurrentCenterIndex < m_Items.Length)
            {
                Vector2 oldpos = m_Items[CurrentCenterIndex].Position;
                if (!IsCentered(oldpos))
                {
                    if (m_IsCircleType)
                    {
                        LerpToCenterCircle(oldpos, deltaTime);
                    }
                    else
                    {
                        LerpToCenterHorizontal(oldpos, deltaTime);
                    }
                }
            }
        }

        private void InitItemsPositions()
        {
            if (m_IsCircleType)
            {
                // Circle layout starts at 90°, the top of the circle, and steps clockwise. With
                // radius 10, origin (0,0) and step 15, item 0 sits at (0,10) and item 1 at 75°,
                // about (2.59,9.66).
                float angle = 90;
                for (int i = 0; i < m_Items.Length; i++)
                {
                    float rad = angle * Mathf.Deg2Rad;

                    float x = m_CircleOrigin.x + m_CircleRadius * Mathf.Cos(rad);
                    float y = m_CircleOrigin.y + m_CircleRadius * Mathf.Sin(rad);
                    Vector2 pos = new Vector2(x, y);

                    m_Items[i].Position = pos;
                    m_Items[i].Radian = rad;

                    angle -= m_StepAngle;
                }
            }
            else
            {
                // Row layout places item 0 at the origin and spaces centers by half of each
                // neighbour's width plus m_Interval. For example, widths 100 and 60 with interval
                // 80 put item 1 at x=160; y is always 0.
                Vector2 pos = Vector2.zero;
                int len = m_Items.Length;
                for (int i = 0; i < len; i++)
                {
                    m_Items[i].Position = new Vector2(pos.x, 0);
                    if (i < len - 1)
                    {
                        pos.x = pos.x + (m_Items[i].Width + m_Items[i + 1].Width) / 2 + m_Interval;
                    }
                }
            }

            // Runs after either layout and starts every item unhighlighted.
            for (int i = 0; i < m_Items.Length; i++)
            {
                m_Items[i].SetParent(this);
                m_Items[i].SetSelected(false);
                m_Items[i].SetIndex(i);
            }
        }
        private void UpdateItemsScale()
        {

        }

        private void LerpToCenterHorizontal(Vector2 oldpos, float deltaTime)
        {
            // Lerp clamps its weight to 0..1. At 60 fps the weight is about 0.17, so the center
            // item covers about a sixth of its remaining distance each frame.
            m_Items[CurrentCenterIndex].Position = Vector2.Lerp(oldpos, Vector2.zero, deltaTime * 10);
            // The same step is added to every other item so spacing is kept, and each item's
            // visibility is refreshed.
            Vector2 delta = m_Items[CurrentCenterIndex].Position - oldpos;

            for (int i = 0; i < m_Items.Length; i++)
            {
                if (CurrentCenterIndex != i)
                {
                    m_Items[i].Position = m_Items[i].Position + delta;
                }

                m_Items[i].gameObject.SetActive(IsInRange(m_Items[i].Position));
            }
        }

        private void LerpToCenterCircle(Vector2 oldpos,  float deltaTime)
        {
            // Vector2.Angle is unsigned (0 to 180), so the side is taken from the item's x: right
            // of center gives 90 minus the angle and left gives 90 plus it, which makes 90 the
            // target.
            float angle = Vector2.Angle(CenterVector, oldpos - m_CircleOrigin);
            if (oldpos.x > 0)
            {
                angle = 90 - angle;
            }
            else
            {
                angle = 90 + angle;
            }
            // Mathf.LerpAngle treats its inputs as degrees, so the difference is converted to
            // radians before it is added onto Radian.
            float newangle = Mathf.LerpAngle(angle, 90, deltaTime * m_CircleElasticityFactor);

            // Example: an item 30° off on the right gives 60; with deltaTime 0.02 and factor 0.8
            // the weight is 0.016, so newangle is 60.48, and every item turns by the same 0.48°,
            // which keeps their spacing.
            for (int i = 0; i < m_Items.Length; i++)
            {
                m_Items[i].Radian += (newangle - angle) * Mathf.Deg2Rad;

                float x = m_CircleOrigin.x + m_CircleRadius * Mathf.Cos(m_Items[i].Radian);
                float y = m_CircleOrigin.y + m_CircleRadius * Mathf.Sin(m_Items[i].Radian);

                m_Items[i].Position = new Vector2(x, y);

                m_Items[i].gameObject.SetActive(IsInRange(m_Items[i].Position));
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            Vector2 delta = eventData.delta;

            // Setting this stops Update's easing until OnEndDrag clears it.
            m_IsDrag = true;
            if (OnItemDragStart != null)
            {
                OnItemDragStart();
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            Vector2 delta = eventData.delta;

            m_IsDrag = false;
            if (OnItemDragFinish != null)
            {
                OnItemDragFinish();
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            Vector2 delta = eventData.delta;

            // The center index is recomputed from current positions before moving, so the
            // highlight and the edge check below use the item nearest center at the start of this
            // step.
            CurrentCenterIndex = UpdateCurrentCenterIndex();
            UpdateSelectedScrollItem(CurrentCenterIndex);
            UpdateItemsPosition(delta);
        }

        private void UpdateSelectedScrollItem(int index)
        {
            for (int i = 0; i < m_Items.Length; i++)
            {
                m_Items[i].SetSelected(i == index);
            }
        }

        private void UpdateItemsPosition(Vector2 delta)
        {
            // Without looping, an outward drag is dropped once the first item is more than
            // m_Elasticity right of center, or the last item that far left; drags back inward
            // still apply. Only x is checked. Example: head at x=7 with elasticity 5, so a +3 drag
            // is ignored and a -3 drag moves the items.
            if (!m_Loop)
            {
                if (CurrentCenterIndex == m_HeaderIndex)
                {
                    float posX = m_Items[CurrentCenterIndex].Position.x;
                    if ((posX > 0 && posX > m_Elasticity) && delta.x > 0)
                    {
                        //超过弹性系数后将不再拖动
                        delta = Vector2.zero;
                    }
                }
                else if (CurrentCenterIndex == m_TailIndex)
                {
                    float posX = m_Items[CurrentCenterIndex].Position.x;
                    if (posX < 0 && Mathf.Abs(posX) > m_Elasticity && delta.x < 0)
                    {
                        delta = Vector2.zero;
                    }
                }
            }

            if (m_IsCircleType)
            {
                float currentDelta = 0;
                // Circle drag uses x for horizontal-only and y for vertical-only; otherwise it
                // uses the delta's length, which has no sign.
                if (m_Horizontal && !m_Vertical)
                {
                    currentDelta = delta.x;
                }
                else if (!m_Horizontal && m_Vertical)
                {
                    currentDelta = delta.y;
                }
                else
                {
                    currentDelta = Mathf.Sqrt(delta.x * delta.x + delta.y * delta.y);
                }

                currentDelta *= m_CircleDragCoeff;

                for (int i = 0; i < m_Items.Length; i++)
                {
                    // Subtracting means a positive delta lowers every angle, turning the items
                    // clockwise around m_CircleOrigin; all items turn together so their spacing is
                    // kept.
                    m_Items[i].Radian -= (currentDelta * Mathf.Deg2Rad);

                    float x = m_CircleOrigin.x + m_CircleRadius * Mathf.Cos(m_Items[i].Radian);
                    float y = m_CircleOrigin.y + m_CircleRadius * Mathf.Sin(m_Items[i].Radian);

                    m_Items[i].Position = new Vector2(x, y);
                }
            }
            else
            {
                for (int i = 0; i < m_Items.Length; i++)
                {
                    Vector2 pos = m_Items[i].Position;
                    // Each flag clears the other axis, so with both set the delta becomes zero,
                    // and with neither set it is applied unchanged.
                    if (m_Horizontal)
                    {
                        delta.y = 0;
                    }
                    if (m_Vertical)
                    {
                        delta.x = 0;
                    }
                    m_Items[i].Position = pos + delta;
                }
            }

            // 范围显示
            for (int i = 0; i < m_Items.Length; i++)
            {
                // Items outside the view bounds are deactivated, which also drops them from the
                // next center search.
                m_Items[i].gameObject.SetActive(IsInRange(m_Items[i].Position));
            }
        }

        /// <summary>
        /// Bounds are plus or minus half the view's size around (0,0), with the edges inclusive; a
        /// width of 400 accepts x from -200 to 200.
        /// </summary>
        private bool IsInRange(Vector2 pos)
        {
            return !(pos.x > HalfWidth ||
                pos.x < -HalfWidth ||
                pos.y > HalfHeight ||
                pos.y < -HalfHeight);
        }

        private bool IsCentered(Vector2 pos)
        {
            return Mathf.Abs(pos.x) <= kCenterOffset && Mathf.Abs(pos.y) <= kCenterOffset;
        }

        /// <summary>
        /// Picks the active item nearest center: by distance to (0,0) on the circle, by |x| in a
        /// horizontal row or by |y| in a vertical one. Strict less-than keeps the earlier item on
        /// ties, and 0 is returned if no item is active or if neither axis flag is set in row mode.
        /// </summary>
        private int UpdateCurrentCenterIndex()
        {
            int idx = 0;

            float dis = float.MaxValue;
            if (m_Items != null)
            {
                for (int i = 0; i < m_Items.Length; i++)
                {
                    if (!m_Items[i].isActiveAndEnabled)
                    {
                        continue;
                    }

                    if (m_IsCircleType)
                    {
                        float d = Vector2.Distance(m_Items[i].Position, Vector2.zero);
                        if (d < dis)
                        {
                            dis = d;
                            idx = i;
                        }
                    }
                    else 
                    {
                        if (m_Horizontal)
                        {
                            float absx = Mathf.Abs(m_Items[i].Position.x);
                            if (absx < dis)
                            {
                                dis = absx;
                                idx = i;
                            }
                        }
                        else if (m_Vertical)
                        {
                            float absy = Mathf.Abs(m_Items[i].Position.y);
                            if (absy < dis)
                            {
                                dis = absy;
                                idx = i;
                            }
                        }
                    }
                }
            }
            return idx;
        }
    }
}
