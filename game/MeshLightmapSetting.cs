using UnityEngine;

/// <summary>
/// A mesh's lightmap index, which SceneLightmapSetting moves past the lightmaps already loaded
/// before it calls LoadSettings.
/// </summary>
public class MeshLightmapSetting : MonoBehaviour
{
    public int lightmapIndex = 0;

    /// <summary>
    /// Gives the renderer on this object the index; its scale and offset stay as they are.
    /// </summary>
    public void LoadSettings()
    {
        Renderer render = GetComponent<Renderer>();
        if (render != null)
        {
            render.lightmapIndex = lightmapIndex;
        }
    }
}
