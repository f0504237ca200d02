/*
 * Applies a stored lightmap index and scale-offset to this object's MeshRenderer, and can write
 * stored second UVs into its mesh. Start sets the index, and sets the scale-offset only when
 * TerrainXUtils.IsEditorProject is true. Both Init methods set the index and scale-offset every
 * time, with no such check.
 */
using UnityEngine;

public class MeshLightMapIniter : MonoBehaviour
{
    public int lightmapIndex = 0;
    public Vector4 lightmapScaleAndOffset;

    public Vector2[] uv2;

    void Start()
    {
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

    /// <summary>
    /// Writes uv2 into meshFilter.mesh, which in Unity is this renderer's own mesh copy. uv2 is
    /// then cleared so the data is applied once; a null or empty array leaves the mesh unchanged.
    /// </summary>
    public void InitLightmapArsInProcess()
    {
        MeshRenderer myRender = GetComponent<MeshRenderer>();
        if (myRender != null)
        {
            myRender.lightmapIndex = lightmapIndex;
            myRender.lightmapScaleOffset = lightmapScaleAndOffset;
        }


        if (uv2 == null)
        {
            return;
        }

        if (uv2.Length == 0)
        {
            return;
        }


        var meshFilter = GetComponent<MeshFilter>();
        if (meshFilter != null)
        {
            var mesh = meshFilter.mesh;
            if (mesh != null)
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
