/*
 * Switches an object between high- and low-quality child objects according to its own LOD versus a
 * requested level. It also offers helpers to show all variants or only the high one. Outside the
 * editor, Start looks up the TerrainBehaviour under a fixed scene path.
 */
using System;
using System.Reflection;
using UnityEngine;

[ExecuteInEditMode]
[Obfuscation(Exclude = true)]
public class ObjectLOD : MonoBehaviour
{
    public static bool isForceLow;
    public static bool isForceHigh;
    public bool isTerrain;
    public bool isNeedMid;
    TerrainBehaviour tb;

    bool IsRegister;
    public GameObject HighQuality;
    public GameObject MidQuality;
    public GameObject LowQuality;
    
    public void Start()
    {
        if (Application.isEditor)
            return;
        IsRegister = false;
        GameObject go = GameObject.Find("terrain/TerrainX");
        if (go != null)
        {        
            tb = go.GetComponent<TerrainBehaviour>();
        }
    }
    
    public int chunkID;
    public int selfLod;

    public void OnEnable()
    {
        if (Application.isEditor)
            return;
    }

    public void OnDisable()
    {
    }

    public void OnDestroy()
    {
    }

    /// <summary>
    /// Objects whose name contains "_LOD_0" are marked as terrain; all others are not.
    /// </summary>
    public void PreBuild()
    {
        if (name.Contains("_LOD_0"))
        {
            isTerrain = true;
            return;
        }
        isTerrain = false;
    }

    public void OpenAllLOD()
    {
        if(HighQuality!=null)
            HighQuality.SetActive(true);
        if(MidQuality!=null)
            MidQuality.SetActive(true);
        if(LowQuality!=null)
            LowQuality.SetActive(true);
    }
    public void OpenHighLOD()
    {
        if (HighQuality != null)
            HighQuality.SetActive(true);
        if (MidQuality != null)
            MidQuality.SetActive(false);
        if (LowQuality != null)
            LowQuality.SetActive(false);
    }
    /// <summary>
    /// Only the high and low references are copied; MidQuality is left as it was.
    /// </summary>
    public void CopyObjectLOD(ObjectLOD source)
    {
        HighQuality = source.HighQuality;
        LowQuality = source.LowQuality;
    }
    /// <summary>
    /// Returns 1 only when the active state actually changes, so SetLOD can count real toggles and
    /// skip redundant SetActive calls.
    /// </summary>
    int SetActive(GameObject obj,bool active)
    {
        if (obj.activeSelf == active)
        {
            return 0;
        }
        obj.SetActive(active);
        return 1;
    }
    /// <summary>
    /// Returns how many of the two objects changed state (0 to 2), and does nothing when either
    /// object is missing. Enums compare by underlying value: selfLod 2 against LodLevel 1 shows the
    /// low object and hides the high one, while selfLod 0 against LodLevel 1 does the opposite.
    /// </summary>
    public int SetLOD(ELod selfLod,ELod LodLevel)
    {
        int count = 0;
        if (HighQuality == null || LowQuality == null)
        {
            return count;
        }
        
        if (selfLod >= LodLevel)
        {
            count += SetActive(HighQuality, false);
            count += SetActive(LowQuality, true);
        }
        else if (selfLod < LodLevel)
        {
            count += SetActive(HighQuality, true);
            count += SetActive(LowQuality, false);
        }
        return count;
    }
}
