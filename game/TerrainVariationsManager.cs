/*
 * Entry point for terrain material swaps; chunks look it up on the main camera, and each list
 * position is a chunk group addressed by index.
 */
using System.Collections.Generic;
using UnityEngine;

public class TerrainVariationsManager : MonoBehaviour
{
    public List<TerrainVariationChunkManager> terrainVariationChunkManagerList = new List<TerrainVariationChunkManager>();
    public int terrainVariationCount;

    void Awake()
    {
        
    }

    public void ChangeTerrain(int index, string oldMaterial, string newMaterial)
    {
        // Indices at or past the group count are ignored.
        if (index < terrainVariationChunkManagerList.Count)
        {
            terrainVariationChunkManagerList[index].ChangeTerrain(oldMaterial, newMaterial);
        }
    }
}
