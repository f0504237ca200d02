/*
 * Loads a map description from a Resources text asset and parses it as JSON into Map2DData. It
 * returns null when the asset is missing, logging an error, and also returns null when the text is
 * empty.
 */
using UnityEngine;

namespace PelvaVio
{
    public class Map2DDataManager
    {
        public static Map2DData ReadMapBaseData(string filePath)
        {
            TextAsset txtAsset = Resources.Load(filePath) as TextAsset;
            if (txtAsset == null)
            {
                Debug.LogError(string.Format("load 2D map fail from '{0}'", filePath));
                return null;
            }
            string data = txtAsset.text;
            if (data.Length > 0)
            {
                return JsonUtility.FromJson<Map2DData>(data);
            }
            return null;
        }
    }
}
