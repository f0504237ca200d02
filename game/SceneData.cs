using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class SceneData {

    /// <summary>
    /// 场景名称，将据此在指定目录下分别创建子目录
    /// </summary>
    public string sceneName;


    /// <summary>
    /// the area of one chunk
    /// </summary>
    public int chunkUnit;

    /// <summary>
    /// the number of one map contained on one side
    /// </summary>
    public int chunkSize;


    /// <summary>
    /// 地形的尺寸等于 _chunkUnit * _chunkSize
    /// </summary>
    public int sceneWidth;
    public int sceneLength;
    public int sceneHeight;


    /// <summary>
    /// heightmap的实际大小
    /// </summary>
    public int heightmapWidth;
    public int heightmapHeight;


	/// <summary>
	/// 用于地面起伏不平。
	/// </summary>
	public int baseHeight;

    public bool terrainFormUnity = true;

    public Vector3 offset = Vector3.zero;
}
