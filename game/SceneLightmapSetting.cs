/*
 * Appends this object's lightmap textures to the scene's global lightmap list shortly after start,
 * then moves each child MeshLightmapSetting's index past the maps already present and has it
 * reload its settings.
 */
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
[DisallowMultipleComponent]
public class SceneLightmapSetting : MonoBehaviour {

    /// <summary>
    /// Color lightmaps to append, in order; when null, LightmapSetting changes nothing.
    /// </summary>
    public Texture2D[] lightmapDateArray;
    public int lightmapIndexOffset = 0;

    void Start() {
        // 加载场景时 通过Invoke调用 避免 Lightmap设置与meshLightmapSetting.LoadSettings(); 重复调用
        Invoke("LightmapSetting", 0.1f);
    }

    void Update() {

    }

    /// <summary>
    /// Adds these lightmaps after the existing ones and moves each child mesh index by the old
    /// count; with 3 existing maps, mesh index 0 becomes 3.
    /// </summary>
    public void LightmapSetting() {
        if (lightmapDateArray != null) {
            lightmapIndexOffset = LightmapSettings.lightmaps.Length;
            LightmapData[] lightmaps = new LightmapData[lightmapIndexOffset + lightmapDateArray.Length];

            for (int i = 0; i < LightmapSettings.lightmaps.Length; i++) {
                lightmaps[i] = LightmapSettings.lightmaps[i];
            }

            for (int i = 0; i < lightmapDateArray.Length; i++) {
                LightmapData lightmapData = new LightmapData();
                lightmapData.lightmapColor = lightmapDateArray[i];
                lightmaps[lightmapIndexOffset + i] = lightmapData;
            }
            // The new array replaces the global list before the child meshes reload, so their
            // shifted indexes already point at entries that exist.
            LightmapSettings.lightmaps = lightmaps;

            // Only active children are found, since includeInactive is not passed.
            MeshLightmapSetting[] meshLightmapSetting_LayerList = gameObject.GetComponentsInChildren<MeshLightmapSetting>();

            foreach (MeshLightmapSetting meshLightmapSetting in meshLightmapSetting_LayerList) {
                meshLightmapSetting.lightmapIndex += lightmapIndexOffset;
                meshLightmapSetting.LoadSettings();
            }
        }
    }
}
