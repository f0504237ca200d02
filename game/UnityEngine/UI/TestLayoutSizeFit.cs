/*
 * Layout self-controller that sets its own width to the summed widths of its active direct
 * children. Enabling, resizing and both layout passes all route to SetDirty. SetDirty recounts the
 * active children and resizes only when that count differs from the last one it saw.
 */
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class TestLayoutSizeFit : UIBehaviour, ILayoutSelfController
    {
        /// <summary>
        /// Fetches the RectTransform on first use and reuses it afterwards.
        /// </summary>
        RectTransform cur
        {
            get
            {
                if(m_Rect == null)
                {
                    m_Rect = GetComponent<RectTransform>();
                }

                return m_Rect;
            }
        }

        [System.NonSerialized]
        private RectTransform m_Rect;

        [System.NonSerialized]
        private int oldcount = 0;
        protected override void OnEnable()
        {
            base.OnEnable();
            SetDirty();
        }
        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            SetDirty();
        }

        public void SetLayoutHorizontal()
        {
           
            SetDirty();
        }
        
        public void SetLayoutVertical()
        {
            SetDirty();
        }
       
        protected void SetDirty()
        {
            if (!IsActive())
                return;
            int count = this.gameObject.transform.childCount;
            int actvecount = 0;
            float totalsum = 0;
            for (int i =0; i < count; i++) {
                RectTransform rect = gameObject.transform.GetChild(i) as RectTransform;
                // Uses activeSelf, so a child is counted even when an inactive ancestor hides it.
                if (rect.gameObject.activeSelf)
                {
                    actvecount++;
                    totalsum += rect.rect.width;
                }
            }
            count = actvecount;
            // Only a change in count triggers a resize. Children 100, 80 and 50 give a width of
            // 230, but if the 80 later becomes 120 the count stays 3 and the width stays 230.
            if (oldcount == count)
            {
                return;
            }

            oldcount = count;
            // Only the horizontal size is set; the height is left as it is.
            cur.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, totalsum);
        }
    }
}
