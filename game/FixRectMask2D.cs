/*
 * A rect mask that clips every MaskableGraphic beneath it, inactive ones included, registering
 * them itself on Start, OnEnable or NotifyMaskChange and turning on the rect-clip shader keyword
 * on their materials. PerformClipping does work only while an update window is open, a force flag
 * is set, or the clipper chain needs rebuilding. The window stays open for a burst of calls after
 * a registration or reparent, and the hierarchy, canvas, size, raycast and canvas-group callbacks
 * reopen it. Targets receive a new clip rect only when the combined rect changed or clipping was
 * forced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[DisallowMultipleComponent, ExecuteInEditMode, RequireComponent(typeof(RectTransform))]
public class FixRectMask2D : RectMask2D
{
    /// <summary>
    /// These private fields are separate from the base class's own state; only methods in this
    /// class read or write them.
    /// </summary>
    [NonSerialized] private bool m_ShouldRecalculateClipRects;
    [NonSerialized] private Rect m_LastClipRectCanvasSpace;
    [NonSerialized] private bool m_LastValidClipRect;
    [NonSerialized] private HashSet<IClippable> m_ClipTargets = new HashSet<IClippable>();
    [NonSerialized] private List<RectMask2D> m_Clippers = new List<RectMask2D>();
    [NonSerialized] private bool m_ForceClip;
    bool _needUpdate = false;
    int _updateFrame = 0;
    public void NotifyMaskChange()
    {
        RegetClipTarget();
    }
    public override void PerformClipping()
    {
        if (!_needUpdate && !m_ForceClip && !m_ShouldRecalculateClipRects)
            return;

        // The counter is checked before it is incremented, so after a reset to 0 the window closes
        // on the 32nd call (value 31). Callbacks that set _needUpdate without resetting the
        // counter get a single pass once it is past 30.
        if (_updateFrame++ > 30)
        {
            _needUpdate = false;
        }

        if (m_ShouldRecalculateClipRects)
        {
            m_ShouldRecalculateClipRects = false;
            // Rebuilds the list of enclosing RectMask2D components whose rects are intersected
            // into one clip rect.
            MaskUtilities.GetRectMasksForClip(this, m_Clippers);
        }

        var validRect = true;
        var clipRect = Clipping.FindCullAndClipWorldRect(m_Clippers, out validRect);
        var forceClip = m_ForceClip;

        var rectChanged = clipRect != m_LastClipRectCanvasSpace;
        if (rectChanged || forceClip)
        {
            foreach (IClippable clipTarget in m_ClipTargets)
            {
                clipTarget.SetClipRect(clipRect, validRect);
            }

            m_LastClipRectCanvasSpace = clipRect;
            m_LastValidClipRect = validRect;
            m_ForceClip = false;
        }
    }

    protected override void Start()
    {
        base.Start();
        RegetClipTarget();
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        RegetClipTarget();
    }

    private void RegetClipTarget()
    {
        m_ClipTargets.Clear();
        // Passing true includes inactive children, so they are already clipped when they are shown
        // later.
        MaskableGraphic[] graphics = this.GetComponentsInChildren<MaskableGraphic>(true);
        for (int j = 0; j < graphics.Length; j++)
        {
            graphics[j].material.EnableKeyword("UNITY_UI_CLIP_RECT");
            AddClippable(graphics[j]);

            // AdvancedText graphics also get a back-reference to this mask.
            var advancedText = graphics[j] as CALTATRA.AdvancedText;
            if (advancedText)
            {
                advancedText.Mask = this;
            }
        }
        _updateFrame = 0;
        _needUpdate = true;
    }

    /// <summary>
    /// Not marked override, so it is reached only through references typed as FixRectMask2D. Any
    /// non-null clippable forces the next pass, even one that is already registered.
    /// </summary>
    public void AddClippable(IClippable clippable)
    {
        if (clippable == null)
        {
            return;
        }

        m_ShouldRecalculateClipRects = true;
        if (!m_ClipTargets.Contains(clippable))
        {
            m_ClipTargets.Add(clippable);
        }
        m_ForceClip = true;
    }

    public void RemoveClippable(IClippable clippable)
    {
        if (clippable == null)
        {
            return;
        }

        m_ShouldRecalculateClipRects = true;
        // The removed graphic gets an empty, invalid rect, which clears the clip it had from this
        // mask.
        clippable.SetClipRect(new Rect(), false);
        m_ClipTargets.Remove(clippable);
        m_ForceClip = true;
    }

    protected override void OnTransformParentChanged()
    {
        _needUpdate = true;
        base.OnTransformParentChanged();
        m_ShouldRecalculateClipRects = true;
        _updateFrame = 0;
    }

    protected override void OnCanvasHierarchyChanged()
    {
        _needUpdate = true;
        base.OnCanvasHierarchyChanged();
        m_ShouldRecalculateClipRects = true;
    }

    public override bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        _needUpdate = true;
        return base.IsRaycastLocationValid(sp, eventCamera);
    }

    protected override void OnCanvasGroupChanged()
    {
        _needUpdate = true;
        base.OnCanvasGroupChanged();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        _needUpdate = true;
        base.OnRectTransformDimensionsChange();
    }

    protected override void OnBeforeTransformParentChanged()
    {
        _needUpdate = true;
        base.OnBeforeTransformParentChanged();
    }

    protected override void OnDisable()
    {
        m_ClipTargets.Clear();
        base.OnDisable();
    }
}
