/*
 * Applies a stored lightmap index and scale-offset to this object's MeshRenderer, and can write
 * stored second UVs into its shared mesh. Start applies them only while the static isLightmap
 * switch is on, and sets the scale-offset only when TerrainXUtils.IsEditorProject is true.
 */
using UnityEngine;

public class TerrainLightMapIniter : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances and read only in Start, so changing it affects only objects that
    /// start afterwards.
    /// </summary>
    public static bool isLightmap = true;
    public static void LightMap(bool value)
    {
        isLightmap = value;
    }

    public int lightmapIndex = 0;
    public Vector4 lightmapScaleAndOffset;

    public Vector2[] uv2;

    void Start()
    {
        if(isLightmap)
            SwitchLightMap();
    }

    public void SwitchLightMap()
    {
        MeshRenderer myRender = GetComponent<MeshRenderer>();
        if (myRender != null)
        {
            myRender.lightmapIndex = lightmapIndex;
            if (TerrainXUtils.IsEditorProject)
            {
                myRender.lightmapScaleOffset = lightmapScaleAndOffset;
            }
        }
    }

    public void InitLightmapArsInProcess()
    {
        MeshRenderer myRender = GetComponent<MeshRenderer>();
        if (myRender != null)
        {
            myRender.lightmapIndex = lightmapIndex;
            myRender.lightmapScaleOffset = lightmapScaleAndOffset;
        }
        var meshFilter = GetComponent<MeshFilter>();
        if (meshFilter != null)
        {
            // sharedMesh means the new uv2 lands on the mesh asset and on every renderer using it.
            // An empty array is still written here, unlike in MeshLightMapIniter, and uv2 is
            // cleared even when no mesh was found.
            var mesh = meshFilter.sharedMesh;
            if (mesh != null && uv2 != null)
            {
                mesh.uv2 = uv2;
            }
        }

        uv2 = null;
    }

    public void InitLightmapSceneInEditor()
    {
        var myRender = GetComponent<MeshRenderer>();
        if (myRender != null)
        {
            myRender.lightmapIndex = lightmapIndex;
            myRender.lightmapScaleOffset = lightmapScaleAndOffset;
        }
    }
}
