using UnityEngine;

/// <summary>
/// The camera controller that Shake_on_train sways: offSetAdjust is added to the camera's resting
/// position each frame, so the last offset is taken back before the new one is applied. mLookAt is
/// the target the camera looks at, which the transparent areas test against.
/// </summary>
public class CameraControl : MonoBehaviour
{
    public Vector3 offSetAdjust;
    public Transform mLookAt;
    private Vector3 applied;

    void LateUpdate()
    {
        transform.localPosition += offSetAdjust - applied;
        applied = offSetAdjust;
    }
}
