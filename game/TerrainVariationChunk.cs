/*
 * Applies a material swap to every TerrainChunkMatManager below this object.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TerrainVariationChunk : MonoBehaviour
{
    public List<string> chunkNameList = new List<string>();
    public List<string> treeNodeNameList = new List<string>();

    List<TerrainChunkMatManager> chunkList = new List<TerrainChunkMatManager>();
    List<TerrainChunkMatManager> treeNodeList = new List<TerrainChunkMatManager>();

    private Transform cacheTrans;

    void Awake()
    {
        cacheTrans = transform;
    }

    /// <summary>
    /// The list is rebuilt on every call; GetComponentsInChildren skips inactive objects by
    /// default, so disabled chunks rely on their own OnEnable replay.
    /// </summary>
    public void ChangeTerrain(string srcMatialName, string replaceMaterialName)
    {
        chunkList.Clear();
        InitChunkList();

        for (int i = 0; i < chunkList.Count; i++)
        {
            chunkList[i].ChangeMaterial(srcMatialName, replaceMaterialName);
        }
    }

    /// <summary>
    /// Removal only lasts until the next ChangeTerrain rebuilds the list.
    /// </summary>
    public void OnMeshRelease(TerrainChunkMatManager matManager)
    {
        if (chunkList.Contains(matManager))
        {
            chunkList.Remove(matManager);
        }
    }
    void InitChunkList()
    {
        var chunkArray = gameObject.GetComponentsInChildren<TerrainChunkMatManager>();
        for (int i = 0; i < chunkArray.Length; i++)
        {
            chunkList.Add(chunkArray[i]);
        }
    }
}
