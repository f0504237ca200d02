using UnityEngine;

/// <summary>
/// A reflecting surface that LightFaceEffect keeps a list of (AddReflect, DelReflect).
/// </summary>
public class MirrorReflect : MonoBehaviour
{
}
