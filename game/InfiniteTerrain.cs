/*
 * A plain class, not a component, that finds which heightmap tile the hero stands on and hands it
 * to chunk generation. Init returns false when there is no hero or when the heightmap comes back
 * null.
 */
using UnityEngine;

/// <summary>
/// 无限地形
/// </summary>
public class InfiniteTerrain
{
    const int chunkSize = 128;
    const int chunkSizeInPreHeightmap = 8;
    Transform mHero;
    GameObject mRoot;
    public int maxTerrainWidth = 4096;
    public int maxTerrainHeight = 4096;
    public int maxTerrainLength = 1024;
    public int heightmapSize = 1024;

    public bool Init()
    {
        if (mHero == null)
        {
            Debug.LogError("InfiniteTerrain not hero!");
            return false;
        }
        int iHeightMap = GetHeightmapIndex();
        Texture2D heightmap = GetHeightmap(iHeightMap);
        if (!GenerateSubTerrain(heightmap))
        {
            return false;
        }
        return true;
    }

    Texture2D GetHeightmap(int idx)
    {
        return null;
    }

    /// <summary>
    ///生成块
    /// </summary>
    /// <param name="heightmap"></param>
    bool GenerateSubTerrain(Texture2D heightmap)
    {
        if (heightmap == null)
        {
            Debug.LogError("InfiniteTerrain :: GenerateSubTerrain  heightmap is null !!!");
            return false;
        }
        return true;
    }

    void GenerateChunk()
    {

    }

    /// <summary>
    /// 获取当前地块
    /// </summary>
    /// <returns></returns>
    int GetChunkIndex()
    {
        return -1;
    }

    /// <summary>
    /// 获取当前高度图块
    /// </summary>
    /// <returns></returns>
    int GetHeightmapIndex()
    {
        if (mHero == null)
        {
            return -1;
        }
        Vector3 pos = mHero.position;
        // The cast applies to pos.x before dividing, and integer division truncates toward zero.
        // With heightmapSize 1024 and maxTerrainWidth 4096 there are 4 tiles per row, so x 2500, z
        // 1100 gives ix 2, iz 1 and index 6.
        int ix = (int)pos.x / heightmapSize;
        int iz = (int)pos.z / heightmapSize;

        return (maxTerrainWidth / heightmapSize) * iz + ix;
    }

    /// <summary>
    /// 是否在范围边缘
    /// </summary>
    bool IsEdge()
    {
        return false;
    }

    public void Updata()
    {
    }
}
