/*
 * Replaces the stock UI graphic raycaster for a canvas, adds a true/false hit test for any screen
 * point, and records each enabled instance in a shared static list. Both raycast paths first find
 * the canvas lazily and choose the event camera and target display. They then reject points that
 * fall on another display or outside the viewport. When a 3D or 2D physics blocker is hit, they
 * shorten the accepted distance. Finally they test each registered graphic for its target flag,
 * rectangle, own raycast, facing and distance. The event overload reports every graphic that
 * passes, while the boolean overload stops at the first.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class BetterGraphicRaycaster : GraphicRaycaster
{
    [NonSerialized] private readonly List<Graphic> m_RaycastResults = new List<Graphic>();

    /// <summary>
    /// _canvas and _canvasEnable form a lazy cache: the flag turns true only once GetComponent has
    /// found a Canvas, and every entry point retries the lookup while it is still false.
    /// </summary>
    private Canvas _canvas;
    private bool _canvasEnable;

    /// <summary>
    /// Returns null for overlay canvases and for screen-space-camera canvases with no camera, and
    /// the raycasts then test in pixel space; world-space canvases with no assigned camera fall
    /// back to Camera.main, and a missing Canvas also yields null.
    /// </summary>
    public override Camera eventCamera
    {
        get
        {
            if (!_canvasEnable)
            {
                InitCanvas();
                if (!_canvasEnable) return null;
            }
            if (_canvas.renderMode == RenderMode.ScreenSpaceOverlay || (_canvas.renderMode == RenderMode.ScreenSpaceCamera && _canvas.worldCamera == null))
                return null;

            return _canvas.worldCamera != null ? _canvas.worldCamera : Camera.main;

        }
    }
    void InitCanvas()
    {
        if (!_canvasEnable)
        {
            _canvas = GetComponent<Canvas>();

            if (_canvas == null)
            {
                _canvasEnable = false;
            }
            else
            {
                _canvasEnable = true;
            }
        }
    }
    /// <summary>
    /// Answers whether any graphic on this canvas would be hit at a screen position, without
    /// building RaycastResult entries. Graphics are visited in registry order and the first that
    /// passes every test returns true, so no depth order is involved. Returns false when there is
    /// no Canvas, the canvas has no graphics, or the point lies on another display or outside the
    /// viewport.
    /// </summary>
    public bool Raycast(Vector2 position)
    {
        if (!_canvasEnable)
        {
            InitCanvas();
            if (!_canvasEnable) return false;
        }

        IList<Graphic> foundGraphics = GraphicRegistry.GetGraphicsForCanvas(_canvas);
        if (foundGraphics == null || foundGraphics.Count < 1) return false;

        int displayIndex;
        var camera = eventCamera;

        // Overlay and camera-less canvases are shown on the canvas's own target display; otherwise
        // the camera's display is the one the point must fall on.
        if (_canvas.renderMode == RenderMode.ScreenSpaceOverlay || camera == null)
            displayIndex = _canvas.targetDisplay;
        else
            displayIndex = camera.targetDisplay;

        var eventPosition = position;
        // RelativeMouseAt gives the position relative to the display it falls on, with that
        // display's index in z; a zero result carries no display information, so the raw position
        // is kept and the display check is skipped.
        var pos = Display.RelativeMouseAt(position);
        if (pos != Vector3.zero)
        {
            int eventDisplayIndex = (int)pos.z;
            if (eventDisplayIndex != displayIndex) return false;
            eventPosition = new Vector2(pos.x, pos.y);
        }

        // Accepted-distance limit: with a camera it becomes the far clip plane below, and a
        // blocker hit lowers it further. Graphics measured without a camera get distance 0 and
        // pass while this stays positive.
        var dist = 500f;

        var ray = new Ray();

        Vector2 p;
        if (camera == null)
        {
            // Without a camera the point is normalised by the target display's pixel size, e.g.
            // (960, 540) on a 1920x1080 screen gives (0.5, 0.5); display 0 and out-of-range
            // indices use the Screen size.
            float w = Screen.width, h = Screen.height;
            if (displayIndex > 0 && displayIndex < Display.displays.Length)
            {
                w = Display.displays[displayIndex].systemWidth;
                h = Display.displays[displayIndex].systemHeight;
            }
            p = new Vector2(eventPosition.x / w, eventPosition.y / h);
        }
        else
        {
            p = camera.ScreenToViewportPoint(eventPosition);
            dist = camera.farClipPlane;
            ray = camera.ScreenPointToRay(eventPosition);
        }
        // Rejects points outside the 0..1 viewport, e.g. x = 2000 on a 1920-wide screen gives
        // 1.04.
        if (p.x < 0f || p.x > 1f || p.y < 0f || p.y > 1f) return false;

        // As in the event-system overload, a missing blocker hit leaves every graphic eligible. A
        // blocker hit narrows the accepted distance to that hit.
        if (_canvas.renderMode != RenderMode.ScreenSpaceOverlay && blockingObjects != BlockingObjects.None)
        {
            // With All, the 2D check runs second, so its distance replaces the 3D one whenever it
            // hits something.
            if (blockingObjects == BlockingObjects.ThreeD ||
                blockingObjects == BlockingObjects.All)
            {
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                    dist = hit.distance;
            }

            if (blockingObjects == BlockingObjects.TwoD ||
                blockingObjects == BlockingObjects.All)
            {
                RaycastHit2D hit = Physics2D.GetRayIntersection(ray);

                if (hit.transform != null)
                    dist = hit.distance;
            }
        }

        int count = foundGraphics.Count;
        for (int i = 0; i < count; ++i)
        {
            Graphic g = foundGraphics[i];

            if (!g.raycastTarget)
                continue;

            if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, position, camera))
                continue;

            if (!g.Raycast(position, camera))
                continue;

            Transform trans = g.transform;
            bool visibleTrans = true;
            // With ignoreReversedGraphics set, a graphic whose forward axis points against the
            // camera's forward (or against world +Z when there is no camera) is skipped; a dot
            // product of exactly 0, meaning an edge-on graphic, is skipped as well.
            if (ignoreReversedGraphics)
            {
                if (camera == null)
                {
                    var dir = trans.rotation * Vector3.forward;
                    visibleTrans = Vector3.Dot(Vector3.forward, dir) > 0f;
                }
                else
                {
                    var cameraFoward = camera.transform.rotation * Vector3.forward;
                    var dir = trans.rotation * Vector3.forward;
                    visibleTrans = Vector3.Dot(cameraFoward, dir) > 0f;
                }
            }

            if (!visibleTrans)
                continue;

            float dis = 0;
            if (camera == null || _canvas.renderMode == RenderMode.ScreenSpaceOverlay)
            {
                dis = 0;
            }
            else
            {
                Vector3 forward = trans.forward;
                // Distance along the camera ray to the graphic's plane: the camera-to-graphic
                // offset projected onto the plane normal, divided by the ray's component along
                // that normal. A negative value puts the plane behind the camera, so the graphic
                // is skipped.
                float d = Vector3.Dot(forward, trans.position - camera.transform.position) / Vector3.Dot(forward, ray.direction);
                if (d < 0f)
                    continue;
                dis = d;
            }

            // A graphic at or beyond the limit, whether set by a blocker hit or the far plane,
            // counts as hidden.
            if (dis >= dist)
                continue;

            return true;
        }

        return false;
    }
    /// <summary>
    /// Event-system entry point: appends one RaycastResult for each graphic that passes the same
    /// tests as the boolean overload, in registry order and unsorted, filling depth, sortingLayer
    /// and sortingOrder for whatever orders them later.
    /// </summary>
    public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
    {
        if (!_canvasEnable)
        {
            InitCanvas();
            if (!_canvasEnable) return;
        }

        IList<Graphic> foundGraphics = GraphicRegistry.GetGraphicsForCanvas(_canvas);
        if (foundGraphics == null || foundGraphics.Count < 1) return;

        int displayIndex;
        var camera = eventCamera;

        if (_canvas.renderMode == RenderMode.ScreenSpaceOverlay || camera == null)
            displayIndex = _canvas.targetDisplay;
        else
            displayIndex = camera.targetDisplay;

        // Unlike the boolean overload, the display-relative position is kept as a Vector3, and its
        // x and y feed the viewport check, the ray and screenPosition.
        var eventPosition = Display.RelativeMouseAt(eventData.position);
        if (eventPosition != Vector3.zero)
        {
            int eventDisplayIndex = (int)eventPosition.z;
            if (eventDisplayIndex != displayIndex) return;
        }
        else eventPosition = eventData.position;

        Vector2 pos;
        if (camera == null)
        {
            float w = Screen.width, h = Screen.height;
            if (displayIndex > 0 && displayIndex < Display.displays.Length)
            {
                w = Display.displays[displayIndex].systemWidth;
                h = Display.displays[displayIndex].systemHeight;
            }
            pos = new Vector2(eventPosition.x / w, eventPosition.y / h);
        }
        else
        {
            pos = camera.ScreenToViewportPoint(eventPosition);
        }

        if (pos.x < 0f || pos.x > 1f || pos.y < 0f || pos.y > 1f) return;

        // Starts unlimited, so without a blocker hit no graphic is rejected by distance; this
        // overload does not apply the far clip plane.
        float hitDistance = float.MaxValue;

        // The ray stays default when there is no camera; in that case dis is forced to 0, so the
        // ray is never used for a distance.
        Ray ray = new Ray();
        if (camera != null)
            ray = camera.ScreenPointToRay(eventPosition);

        if (_canvas.renderMode != RenderMode.ScreenSpaceOverlay && blockingObjects != BlockingObjects.None)
        {
            if (blockingObjects == BlockingObjects.ThreeD || blockingObjects == BlockingObjects.All)
            {
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                    hitDistance = hit.distance;
            }

            if (blockingObjects == BlockingObjects.TwoD || blockingObjects == BlockingObjects.All)
            {
                RaycastHit2D hit = Physics2D.GetRayIntersection(ray);

                if (hit.transform != null)
                    hitDistance = hit.distance;
            }
        }

        m_RaycastResults.Clear();

        int length = foundGraphics.Count;
        Transform trans;

        var currentPointerPosition = eventData.position;

        for (int i = 0; i < length; ++i)
        {
            Graphic g = foundGraphics[i];

            if (!g.raycastTarget)
                continue;

            if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, currentPointerPosition, camera))
                continue;

            if (!g.Raycast(currentPointerPosition, camera))
                continue;

            trans = g.transform;
            bool visibleTrans = true;
            if (ignoreReversedGraphics)
            {
                if (camera == null)
                {
                    var dir = trans.rotation * Vector3.forward;
                    visibleTrans = Vector3.Dot(Vector3.forward, dir) > 0f;
                }
                else
                {
                    var cameraFoward = camera.transform.rotation * Vector3.forward;
                    var dir = trans.rotation * Vector3.forward;
                    visibleTrans = Vector3.Dot(cameraFoward, dir) > 0f;
                }
            }

            if (!visibleTrans)
                continue;

            float dis = 0;
            if (camera == null || _canvas.renderMode == RenderMode.ScreenSpaceOverlay)
            {
                dis = 0;
            }
            else
            {
                Vector3 forward = trans.forward;
                float d = Vector3.Dot(forward, trans.position - camera.transform.position) / Vector3.Dot(forward, ray.direction);

                if (d < 0f)
                {
                    continue;
                }

                dis = d;
            }


            if (dis >= hitDistance)
            {
                continue;
            }

            // index is the list count before the add, so every result records its append position
            // even when several raycasters share the list.
            var castResult = new RaycastResult
            {
                gameObject = g.gameObject,
                module = this,
                distance = dis,
                screenPosition = eventPosition,
                index = resultAppendList.Count,
                depth = g.depth,
                sortingLayer = _canvas.sortingLayerID,
                sortingOrder = _canvas.sortingOrder
            };

            resultAppendList.Add(castResult);
        }
    }

    [NonSerialized] static readonly List<Graphic> s_SortedGraphics = new List<Graphic>();
    /// <summary>
    /// Collects the graphics under a pointer into results, highest depth first. Beyond the instance
    /// tests, it also skips culled graphics and any whose screen z lies past the camera's far clip
    /// plane. s_SortedGraphics is shared scratch storage that is cleared before returning, so it is
    /// empty between calls.
    /// </summary>
    private static void Raycast(Canvas canvas, Camera eventCamera, Vector2 pointerPosition, IList<Graphic> foundGraphics, List<Graphic> results)
    {
        int totalCount = foundGraphics.Count;
        for (int i = 0; i < totalCount; ++i)
        {
            Graphic graphic = foundGraphics[i];

            // -1 means it hasn't been processed by the canvas, which means it isn't actually drawn
            if (graphic.depth == -1 || !graphic.raycastTarget || graphic.canvasRenderer.cull)
                continue;

            if (!RectTransformUtility.RectangleContainsScreenPoint(graphic.rectTransform, pointerPosition, eventCamera))
                continue;

            if (eventCamera != null && eventCamera.WorldToScreenPoint(graphic.rectTransform.position).z > eventCamera.farClipPlane)
                continue;

            if (graphic.Raycast(pointerPosition, eventCamera))
            {
                s_SortedGraphics.Add(graphic);
            }
        }

        // Sorts by descending depth: depths 3, 7, 5 come out as 7, 5, 3, so the topmost drawn
        // graphic comes first.
        s_SortedGraphics.Sort(delegate (Graphic g1, Graphic g2)
        {
            return g2.depth.CompareTo(g1.depth);
        });
        totalCount = s_SortedGraphics.Count;
        for (int i = 0; i < totalCount; ++i)
        {
            results.Add(s_SortedGraphics[i]);
        }
        s_SortedGraphics.Clear();
    }

    /// <summary>
    /// Registration follows the enabled state: the instance is added before the base enable and
    /// removed before the base disable.
    /// </summary>
    protected override void OnEnable()
    {
        MyRaycasterManager.AddRaycaster(this);
        base.OnEnable();
    }

    protected override void OnDisable()
    {
        MyRaycasterManager.RemoveRaycasters(this);
        base.OnDisable();
    }
}

/// <summary>
/// Static registry of enabled BetterGraphicRaycaster instances, filled and emptied by their
/// OnEnable and OnDisable.
/// </summary>
public static class MyRaycasterManager
{
    private static readonly List<BetterGraphicRaycaster> s_Raycasters = new List<BetterGraphicRaycaster>();

    public static void AddRaycaster(BetterGraphicRaycaster baseRaycaster)
    {
        // Duplicates are ignored, so an instance that is enabled twice is listed once.
        if (s_Raycasters.Contains(baseRaycaster))
            return;
        s_Raycasters.Add(baseRaycaster);
    }

    /// <summary>
    /// Returns the live list itself, so callers see later additions and removals, and any change a
    /// caller makes alters the registry.
    /// </summary>
    public static List<BetterGraphicRaycaster> GetRaycasters()
    {
        return s_Raycasters;
    }

    public static void RemoveRaycasters(BetterGraphicRaycaster baseRaycaster)
    {
        // Removing an instance that was never registered does nothing.
        if (!s_Raycasters.Contains(baseRaycaster))
            return;

        s_Raycasters.Remove(baseRaycaster);
    }
}
