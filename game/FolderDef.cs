/*
 * Stores a public list of folder strings on a component that also runs in edit mode; Awake is
 * empty.
 */
using UnityEngine;

/// <summary>
/// 文件夹定义器 
/// 使用方法只需挂在要打文件的文件夹上，选择对应的类型
/// 资源打包器在打包所有资源时，挂载对应的文件夹下的所有资源都会使用当前选择的格式发布
/// </summary>
[ExecuteInEditMode]
[System.Reflection.Obfuscation(Exclude = true)]
public class FolderDef : MonoBehaviour
{
    void Awake()
    {
    }

    public string[] folderArray;
}
