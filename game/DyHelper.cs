/*
 * Gathers the DynamicBone components on its own GameObject at start, disables them, and lets other
 * code switch the whole set on or off together.
 */
using UnityEngine;
using MUCore;

public class DyHelper : MonoBehaviour
{
    private DynamicBone[] _dynamicBones;

    public DyHelper()
    {

    }

    void Start()
    {
        _dynamicBones = base.gameObject.GetComponents<DynamicBone>();
        // Bones stay disabled until OpenDynamicBones is called.
        CloseDynamicBones();
    }

    public void OpenDynamicBones()
    {
        // The array is null until Start runs, so calls made earlier do nothing.
        if (_dynamicBones == null)
        {
            return;
        }
        foreach (var dynamicBone in _dynamicBones)
        {
            dynamicBone.enabled = true;
        }
    }

    public void CloseDynamicBones()
    {
        if (_dynamicBones == null)
        {
            return;
        }
        foreach (var dynamicBone in _dynamicBones)
        {
            dynamicBone.enabled = false;
        }
    }
}
