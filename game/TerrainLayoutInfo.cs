/*
 * Keeps a map from prefab name to placement lists and carries it through Unity serialization,
 * which does not store Dictionary fields. Before serializing, the pairs are copied into two
 * parallel hidden lists. After loading, the map is rebuilt from them by index and the lists are
 * emptied.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TerrainLayoutInfo : MonoBehaviour, ISerializationCallbackReceiver
{
    public ELod lod = ELod.LOD_NONE;//如果做LOD 此处为LOD等级，没做LOD为0
    
    public Dictionary<string, TransformInfoList> record = new Dictionary<string, TransformInfoList>();
    
    [HideInInspector, SerializeField]
    List<string> prefabnames = new List<string>();
    [HideInInspector, SerializeField]
    List<TransformInfoList> prefabInfos = new List<TransformInfoList>();

    public void OnBeforeSerialize()
    {
        prefabnames.Clear();
        prefabInfos.Clear();
        foreach (var pair in record)
        {
            prefabnames.Add(pair.Key);
            prefabInfos.Add(pair.Value);
        }
    }

    public void OnAfterDeserialize()
    {
        record.Clear();

        // If the lists differ in length, the surplus entries are dropped; a repeated name makes
        // Add throw.
        int len = Mathf.Min(prefabnames.Count, prefabInfos.Count);
        for (int i = 0; i < len; ++i)
        {
            record.Add(prefabnames[i], prefabInfos[i]);
        }
        
        prefabnames.Clear();
        prefabInfos.Clear();
    }
}
