/*
 * Swaps a chunk renderer's shared material by rewriting the material's name and looking up the
 * result among materials registered on this chunk. Start turns the paired name and material lists
 * into a dictionary and finds the variations manager on the main camera. It then replays the swaps
 * recorded for each manager index in managerIDList, and OnEnable repeats that replay whenever the
 * object is activated again.
 */
using System.Collections.Generic;
using UnityEngine;

public class TerrainChunkMatManager : MonoBehaviour
{
    public Dictionary<string, Material> chunkMaterialDict = new Dictionary<string, Material>();
    public MeshRenderer meshRenderer;

    public List<Material> materialList = new List<Material>();
    public List<string> materialNameList = new List<string>();

    public List<int> managerIDList = new List<int>();

    public TerrainVariationChunk chunk;

    TerrainVariationsManager terrainVariationsManager;

    void Start()
    {
        // Names and materials pair by position and stop at the shorter list; a repeated name makes
        // Dictionary.Add throw.
        for (int i = 0; i < Mathf.Min(materialNameList.Count, materialList.Count); i++)
        {
            chunkMaterialDict.Add(materialNameList[i], materialList[i]);
        }

        materialNameList.Clear();
        materialList.Clear();
        terrainVariationsManager = Camera.main.gameObject.GetComponent<TerrainVariationsManager>();
        UpdateChunkMaterial();
    }

    void OnEnable()
    {
        // On the first enable this runs before Start has found the manager, so it does nothing;
        // later enables reapply swaps made while the object was inactive.
        UpdateChunkMaterial();
    }

    void UpdateChunkMaterial()
    {
        if (terrainVariationsManager != null)
        {
            for (int i = 0; i < managerIDList.Count; i++)
            {
                var chunkManager = terrainVariationsManager.terrainVariationChunkManagerList[managerIDList[i]];
                if (!string.IsNullOrEmpty(chunkManager.srcChunkMaterialName))
                {
                    ChangeMaterial(chunkManager.srcChunkMaterialName, chunkManager.replaceChunkMaterialName);

                }
            }
        }
    }

    public void ChangeMaterial(string srcName, string replaceName)
    {
        if (meshRenderer == null)
        {
            Debug.LogError("ChangeMaterial Fail" + gameObject.name);
            return;
        }
        string shareMaterialName = meshRenderer.sharedMaterial.name;

        if (shareMaterialName.Contains(srcName))
        {
            // Example: material Grass_A with srcName A and replaceName B looks up Grass_B. An
            // unregistered result leaves the renderer unchanged. srcName must be non-empty,
            // because string.Replace rejects an empty search string.
            var newName = shareMaterialName.Replace(srcName, replaceName);
            Material material;
            chunkMaterialDict.TryGetValue(newName, out material);
            if (material != null)
            {
                meshRenderer.sharedMaterial = material;
            }
        }
    }
}
