using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;

namespace CALTATRA
{
    /// <summary>
    /// Finds the canvas graphics under the pointer using the canvas's world camera. It appends them
    /// to the event system's results with the highest depth first.
    /// </summary>
    [RequireComponent(typeof(Canvas))]
    public class CustomGraphicRaycaster : UnityEngine.EventSystems.BaseRaycaster
    {
        /// <summary>
        /// -1 sets every bit, so the default mask covers all layers.
        /// </summary>
        protected const int kNoEventMaskSet = -1;

        /// <summary>
        /// Keeps values that were serialized under the old field names when existing scenes and
        /// prefabs load.
        /// </summary>
        [FormerlySerializedAs("ignoreReversedGraphics")]
        [SerializeField]
        private bool m_IgnoreReversedGraphics = true;

        [FormerlySerializedAs("blockingObjects")]
        [SerializeField]
        private BlockingObjects m_BlockingObjects = BlockingObjects.None;

        [SerializeField]
        protected LayerMask m_BlockingMask = kNoEventMaskSet;
        private Canvas m_Canvas;

        [NonSerialized] private List<Graphic> m_RaycastResults = new List<Graphic>();

        public static bool isLoadFromPrefab = false;

        public bool onlyScanTargetGraphic;
        protected CustomGraphicRaycaster()
        { }

        public override int sortOrderPriority
        {
            get
            {
                // We need to return the sorting order here as distance will all be 0 for overlay.
                if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
                    return canvas.sortingOrder;

                return base.sortOrderPriority;
            }
        }

        public override int renderOrderPriority
        {
            get
            {
                // We need to return the sorting order here as distance will all be 0 for overlay.
                if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
                    return canvas.rootCanvas.renderOrder;

                return base.renderOrderPriority;
            }
        }

        /// <summary>
        /// Whether Graphics facing away from the raycaster are checked for raycasts.
        /// </summary>
        public bool ignoreReversedGraphics { get { return m_IgnoreReversedGraphics; } set { m_IgnoreReversedGraphics = value; } }

        /// <summary>
        /// Type of objects that will block graphic raycasts.
        /// </summary>
        public BlockingObjects blockingObjects { get { return m_BlockingObjects; } set { m_BlockingObjects = value; } }

        private Canvas canvas
        {
            get
            {
                // ReferenceEquals bypasses Unity's overloaded null check, so a destroyed Canvas
                // stays cached. A null lookup is retried on the next access.
                if (!ReferenceEquals(m_Canvas, null))
                    return m_Canvas;

                m_Canvas = GetComponent<Canvas>();
                return m_Canvas;
            }
        }

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            if (ReferenceEquals(canvas, null))
                return;

            // A canvas without a world camera produces no hits here.
            if (ReferenceEquals(eventCamera, null))
                return;

            var currentEventCamera = eventCamera;

            int displayIndex = currentEventCamera.targetDisplay;
            // The z of the result carries the display index. A zero vector means there is no
            // display information, so the raw pointer position is used instead.
            Vector3 eventPosition = Display.RelativeMouseAt(eventData.position);
            if (eventPosition != Vector3.zero)
            {
                // The pointer belongs to another display.
                int eventDisplayIndex = (int)eventPosition.z;
                if (eventDisplayIndex != displayIndex)
                    return;
            }
            else
            {
                eventPosition = eventData.position;
            }

            // Discard events outside the camera's viewport.
            Vector2 viewportPos = currentEventCamera.ScreenToViewportPoint(eventPosition);
            // Viewport coordinates span 0 to 1 over the camera rect. With a camera covering the
            // left half of the screen, a pointer at three quarters of the screen width maps to x
            // 1.5 and is dropped.
            if (viewportPos.x < 0f || viewportPos.x > 1f || viewportPos.y < 0f || viewportPos.y > 1f)
                return;

            float hitDistance = float.MaxValue;

            Ray ray = currentEventCamera.ScreenPointToRay(eventPosition);

            // DoRaycast only appends, so the reused list must be emptied first.
            m_RaycastResults.Clear();
            DoRaycast(canvas, currentEventCamera, eventPosition, m_RaycastResults);

            for (var index = 0; index < m_RaycastResults.Count; index++)
            {
                var go = m_RaycastResults[index].gameObject;

                float distance = 0;

                Transform trans = go.transform;
                // Distance along the ray to the plane through the element's position, facing its
                // forward axis. For a camera at the origin looking along +z and an element at z 10
                // facing +z, this gives 10 / 1 = 10.
                Vector3 transForward = trans.forward;
                // http://geomalgorithms.com/a06-_intersect-2.html
                distance = (Vector3.Dot(transForward, trans.position - ray.origin) / Vector3.Dot(transForward, ray.direction));

                // Check to see if the go is behind the camera.
                if (distance < 0)
                    continue;

                // hitDistance stays at float.MaxValue, so this drops only distances that large or
                // infinite, as when the element plane is parallel to the ray.
                if (distance >= hitDistance)
                    continue;

                // index records the order of appending to the shared list. depth and the sorting
                // values let the event system order hits across raycasters.
                var castResult = new RaycastResult
                {
                    gameObject = go,
                    module = this,
                    distance = distance,
                    screenPosition = eventPosition,
                    index = resultAppendList.Count,
                    depth = m_RaycastResults[index].depth,
                    sortingLayer = canvas.sortingLayerID,
                    sortingOrder = canvas.sortingOrder
                };
                resultAppendList.Add(castResult);
            }
        }

        private Camera mCachedEventCamera;
        public override Camera eventCamera
        {
            get
            {
                // The camera is cached on first use, so later changes to canvas.worldCamera are
                // not picked up. A null or destroyed camera is looked up again on each access.
                if (mCachedEventCamera == null)
                    mCachedEventCamera = canvas.worldCamera;
                return mCachedEventCamera;
            }
        }

        /// <summary>
        /// Type of objects that will block graphic raycasts.
        /// </summary>
        public enum BlockingObjects
        {
            /// <summary>
            /// No blocking will occur.
            /// </summary>
            None = 0,

            /// <summary>
            /// 2D blocking objects will block graphic raycasts.
            /// </summary>
            TwoD = 1,

            /// <summary>
            /// 3D blocking objects will block graphic raycasts.
            /// </summary>
            ThreeD = 2,

            /// <summary>
            /// All blocking objects will block graphic raycasts.
            /// </summary>
            All = 3,
        }

        private void DoRaycast(Canvas canvas, Camera eventCamera, Vector2 pointerPosition, List<Graphic> results)
        {
            IList<Graphic> foundGraphics = null;

            // onlyScanTargetGraphic chooses RaycastTargetRegistry instead of GraphicRegistry as
            // the source of this canvas's graphics.
            if(onlyScanTargetGraphic)
            {
                foundGraphics = RaycastTargetRegistry.GetGraphicsForCanvas(canvas);
            }
            else
            {
                foundGraphics = GraphicRegistry.GetGraphicsForCanvas(canvas);
            }

            
            // s_SortedGraphics is cleared here as well, so the shared list is empty on every exit.
            if(foundGraphics.Count == 0)
            {
                s_SortedGraphics.Clear();
                return;
            }                

            for (int i = 0; i < foundGraphics.Count; ++i)
            {
                Graphic graphic = foundGraphics[i];

                // -1 means it hasn't been processed by the canvas, which means it isn't actually drawn
                if (!graphic.raycastTarget || graphic.depth == -1)
                    continue;

                // Look up the cull bool since we would have checked whether they were culled earlier
                if (graphic.canvasRenderer.cull)
                    continue;
                
                // The rectangle test rejects points outside the element's bounds before the
                // graphic's own Raycast runs its further checks.
                if (!RectTransformUtility.RectangleContainsScreenPoint(graphic.rectTransform, pointerPosition, eventCamera))
                    continue;

                if (graphic.Raycast(pointerPosition, eventCamera))
                {
                    s_SortedGraphics.Add(graphic);
                }
            }

            // Descending depth puts the top-most graphic first; depths 3, 7, 5 become 7, 5, 3.
            s_SortedGraphics.Sort(delegate (Graphic g1, Graphic g2) { return g2.depth.CompareTo(g1.depth); });
            for (int i = 0; i < s_SortedGraphics.Count; ++i)
                results.Add(s_SortedGraphics[i]);

            // The list is static and shared by all raycasters, so it must be left empty for the
            // next call, which only appends.
            s_SortedGraphics.Clear();
        }

        [System.NonSerialized]
        static readonly List<Graphic> s_SortedGraphics = new List<Graphic>();
    }
}
