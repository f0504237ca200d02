/*
 * Exposes static delegate slots for loading assets by name synchronously or asynchronously,
 * releasing them and checking bundle names, plus a load counter that Update resets.
 */
using System;
using UnityEngine;

public static class BundleLoader
{
    public delegate bool HasBundleName(string resName);
    public static Action<string, Action<string, UnityEngine.Object>> LoadAssetSyn;
    public static Action<string, Action<string, UnityEngine.Object>> LoadAssetAsy;
    public static Action<string, UnityEngine.Object> ReleaseAsset;
    public static HasBundleName HasBundlename;

    public static int loadCount = 0;
    public const int MaxLoadCount = 10;
    public static void Update()
    {
        BundleLoader.loadCount = 0;
    }
}
