/*
 * Serializable record of one placed object: parent, position, rotation and scale, lightmap data
 * for itself and for named children, transparency settings, and combine and instancing flags.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TransformInfo
{
    public Transform ParentTrans;
    public Vector3 selfPos;
    public Quaternion selfRotation;
    public Vector3 selfScale;
    /// <summary>
    /// Defaults to -1, which Unity treats as no lightmap when assigned to a renderer.
    /// </summary>
    public int selfLightmapIndex = -1;
    public Vector4 selfLightmapScaleOffset;
    public bool isImageObj = false;
    public TransparentInfo[] transparentInfo;
    public List<string> bakedchildNameList = new List<string>();
    public List<int> childLightmapIndex = new List<int>();
    public List<Vector4> childLightmapScaleOffset = new List<Vector4>();
    public bool selfCannotCombine = false;
    public List<string> cannotCombineChildList = new List<string>();
    public bool enableInstancing = false;
}
