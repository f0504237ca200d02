/*
 * After a half-second delay scheduled with Invoke in Start, SetLight checks whether it is running
 * in the Windows editor and, only there, fetches the LightFaceEffect component on the same object.
 */
using Game.Scene;
using Game.UI;
using CALTATRA;
using UnityEngine;

public class LightFaceEffectHelper : MonoBehaviour
{
    void Start()
    {
        Invoke("SetLight", 0.5f);
    }
    void SetLight()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            LightFaceEffect lightFace = gameObject.GetComponent<LightFaceEffect>();
        }
    }
}
