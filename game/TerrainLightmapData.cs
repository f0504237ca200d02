/*
 * Applies the stored day lightmap index and scale-offset to this object's MeshRenderer when it
 * starts and on every enable; this component only stores the night values.
 */
using UnityEngine;

public class TerrainLightmapData : MonoBehaviour
{
    public int dayLightmapIndex = -1;
    public int nightLightmapIndex = -1;
    public Vector4 dayScaleOffset;
    public Vector4 nightScaleOffset;

    private void Start()
    {
        var mesh = GetComponent<MeshRenderer>();
        mesh.lightmapScaleOffset = dayScaleOffset;
        mesh.lightmapIndex = dayLightmapIndex;
    }

    private void OnEnable()
    {
        var mesh = GetComponent<MeshRenderer>();
        mesh.lightmapScaleOffset = dayScaleOffset;
        mesh.lightmapIndex = dayLightmapIndex;
    }
}
