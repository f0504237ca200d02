/*
 * Records the latest material swap for one group of chunks and forwards it to each chunk;
 * TerrainChunkMatManager reads the stored names to replay the swap on enable.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TerrainVariationChunkManager
{
    public string srcChunkMaterialName;
    public string replaceChunkMaterialName;

    public int index;
    public List<TerrainVariationChunk> chunkList = new List<TerrainVariationChunk>();

    public void ChangeTerrain(string oldMaterial, string newMaterial)
    {
        srcChunkMaterialName = oldMaterial;
        replaceChunkMaterialName = newMaterial;
        for (int i = 0; i < chunkList.Count; i++)
        {
            chunkList[i].ChangeTerrain(oldMaterial, newMaterial);
        }
    }
}
