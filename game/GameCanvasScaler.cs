using Game.Data;
using CALTATRA;
using UnityEngine;
using UnityEngine.UI;

public class GameCanvasScaler : CanvasScaler
{
    private const float kLogBase = 2;

    private Vector2 _lastScreenSize = Vector2.zero;

    protected override void OnDisable()
    {
        base.OnDisable();
        // Cleared on disable, so a later enable starts without a remembered screen size.
        _lastScreenSize = Vector2.zero;
    }

    /// <summary>
    /// Handle scaling that scales with the screen size
    /// </summary>
    protected override void HandleScaleWithScreenSize()
    {
        base.HandleScaleWithScreenSize();
    }
}
