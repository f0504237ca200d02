using UnityEngine;
using MUEngine;

/// <summary>
/// The scene's rendering objects, found in the loaded scene: the light effect of the game
/// camera, the sun (the first directional light) and the terrain.
/// </summary>
public static class MUInstance
{
    static Light sunLight;
    static TerrainBehaviour terrain;

    public static LightFaceEffect LightEffect
    {
        get { return MURoot.MUCamera != null ? MURoot.MUCamera.LightFaceEffect : null; }
    }

    public static Light SunLight
    {
        get
        {
            if (sunLight == null)
                foreach (Light l in Object.FindObjectsOfType<Light>())
                    if (l.type == LightType.Directional)
                    {
                        sunLight = l;
                        break;
                    }
            return sunLight;
        }
    }

    public static TerrainBehaviour TerrainBhr
    {
        get
        {
            if (terrain == null)
                terrain = Object.FindObjectOfType<TerrainBehaviour>();
            return terrain;
        }
    }
}
