/*
 * Draws with a LineRenderer in the object's local space. The line can be a manual point list built
 * with SetPosition, or a drag line that runs from a start point to the pointer. For the drag line,
 * the caller sets the start and finish points and then calls DrawingMoveableLine repeatedly. Each
 * call moves point 1 to the mouse and measures the distance to the finish point. Within
 * limitedDist it fires the finish callbacks; otherwise it fires the distance-change callbacks,
 * which can read DistanceRatio.
 */
using UnityEngine;
using UnityEngine.UI;
using CALTATRA;

namespace PelvaVio

{
    public class GameDrawLine : GameUIComponent
    {
        private LineRenderer m_lineRenderer;
        private RectTransform m_rectTransform;
        private float currentLength = 0;
        private Vector3 prevMousePosition = Vector3.zero;
        private Vector2 startPosition = Vector2.zero;
        private Vector2 finishPosition = Vector2.zero;
        /// <summary>
        /// Defaults to 1, so until SetDrawingFinishPos is called DistanceRatio returns the raw
        /// distance.
        /// </summary>
        private float lineSegmentLength = 1f;
        private Vector2 curMouseLocalPosition = Vector2.zero;


        private bool m_drawingDone;
        /// <summary>
        /// The distance, in local units, from the finish point at which the drawing counts as done.
        /// </summary>
        private float m_limitedDist = 40f;
        /// <summary>
        /// Applied as widthMultiplier only in OnInit; setting lineWeight later does not change the
        /// renderer.
        /// </summary>
        private float m_lineWeight = 0.2f;
        private float m_width = 1f;

        private EventTriggerListener.VoidDelegate distanceAction;
        private EventTriggerListener.VoidDelegate finishDrawingAction;

        /// <summary>
        /// For example, with start (0,0) and finish (300,400) the segment is 500 long, and a
        /// pointer 250 away from the finish gives 0.5. When the start equals the finish, the float
        /// division gives Infinity, or NaN when currentLength is 0 too.
        /// </summary>
        public float DistanceRatio
        {
            get
            {
                return currentLength / lineSegmentLength;
            }
        }

        public bool drawingDone
        {
            set
            {
                m_drawingDone = value;
            }
            get
            {
                return m_drawingDone;
            }
        }

        public float limitedDist
        {
            set
            {
                m_limitedDist = value;
            }
            get
            {
                return m_limitedDist;
            }
        }

        public float lineWeight
        {
            set
            {
                m_lineWeight = value;
            }
            get
            {
                return m_lineWeight;
            }
        }

        /// <summary>
        /// The rendered width is this value times widthMultiplier; for example, 1 × 0.2 = 0.2.
        /// </summary>
        public float LineWidth
        {
            get
            {
                return m_width;
            }
            set
            {
                m_width = value;
                if (null != lineRenderer)
                {
                    lineRenderer.startWidth = m_width;
                    lineRenderer.endWidth = m_width;
                }
            }
        }

        LineRenderer lineRenderer
        {
            get
            {
                if (null == m_lineRenderer)
                {
                    m_lineRenderer = gameObject.GetComponent<LineRenderer>();
                }
                return m_lineRenderer;                
            }
        }

        RectTransform rectTransform
        {
            get
            {
                if (null == m_rectTransform)
                {
                    m_rectTransform = gameObject.GetComponent<RectTransform>();
                }
                return m_rectTransform;
            }
        }

        protected override void OnInit()
        {
            base.OnInit();

            // Starts with no points, so a caller must raise positionCount (2 for
            // DrawingMoveableLine) before setting points 0 and 1.
            lineRenderer.positionCount = 0;
            
            lineRenderer.widthMultiplier = lineWeight;
            lineRenderer.useWorldSpace = false;
        }

        public void SetPositionCount(int cnt)
        {
            if (null != lineRenderer)
            {
                lineRenderer.positionCount = cnt;
            }
        }
        /// <summary>
        /// Takes a 1-based index and sets the count to that index, which cuts off any later points.
        /// Calling with 1, 2, 3 in that order builds three points, while a later call with 1 leaves
        /// only one point.
        /// </summary>
        public void SetPosition(int luaIndex,float x, float y)
        {
            SetPositionCount(luaIndex);
            if(null != lineRenderer)
            {
                lineRenderer.SetPosition(luaIndex - 1,new Vector3(x, y, 0));
            }     
        }

        public void Clear()
        {
            SetPositionCount(0);
        }

        /// <summary>
        /// Writes point 0, which needs a positionCount of at least 1.
        /// </summary>
        public void SetDrawingStartPos(float x, float y)
        {
            startPosition.x = x;
            startPosition.y = y;

            if (null != lineRenderer)
            {
                lineRenderer.SetPosition(0, startPosition);
            }
        }

        public void SetDrawingFinishPos(float x, float y)
        {
            finishPosition.x = x;
            finishPosition.y = y;

            // The segment length is measured from the start point stored at this moment, so set
            // the start before the finish.
            lineSegmentLength = Vector2.Distance(startPosition, finishPosition);
        }

        public void DrawingMoveableLine()
        {
            if (null == lineRenderer)
            {
                return;
            }

            prevMousePosition = Input.mousePosition;
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, prevMousePosition, UICamera, out curMouseLocalPosition))
            {
                // Needs a positionCount of at least 2.
                lineRenderer.SetPosition(1, curMouseLocalPosition);
                currentLength = Vector2.Distance(finishPosition, curMouseLocalPosition);

                if (currentLength <= limitedDist)
                {
                    drawingDone = true;
                    // Reset so that DistanceRatio reads 0 once the drawing is done.
                    currentLength = 0f;
                    OnFinishDrawing(gameObject);
                }
                else
                {
                    OnDistanceChange(gameObject);
                }
            }
        }

        /// <summary>
        /// Resets only the stored points. The renderer's points and lineSegmentLength are left
        /// unchanged; Clear removes the rendered points.
        /// </summary>
        public void ClearDrawing()
        {
            startPosition = Vector2.zero;
            finishPosition = Vector2.zero;
        }

        public void AddFinishDrawingCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Removing the delegate before adding it keeps each one registered only once.
            finishDrawingAction -= func;
            finishDrawingAction += func;
        }

        public void RemoveFinishDrawingCallBack(EventTriggerListener.VoidDelegate func)
        {
            if (finishDrawingAction != null)
            {
                finishDrawingAction -= func;
            }
        }

        private void OnFinishDrawing(GameObject go)
        {
            if (finishDrawingAction != null)
            {
                finishDrawingAction(gameObject);
            }
        }

        public void AddDistanceChangeCallBack(EventTriggerListener.VoidDelegate func)
        {
            distanceAction -= func;
            distanceAction += func;
        }

        public void RemoveDistanceChangeCallBack(EventTriggerListener.VoidDelegate func)
        {
            if (distanceAction != null)
            {
                distanceAction -= func;
            }
        }

        private void OnDistanceChange(GameObject go)
        {
            if (distanceAction != null)
            {
                distanceAction(gameObject);
            }
        }
    }
}
