/*
 * Tints an object's renderers with the color of the LightArea that claims it and restores the
 * original tint once it leaves. Start records the original _LColor and begins polling every 0.02
 * seconds. Assigning LightArea applies the area color. The poll clears the area and resets the
 * color when the object's position falls outside it.
 */
using UnityEngine;

/// <summary>物体灯光区域
/// 使用时，在碰撞子节点上挂带有LightAreaObject组件，带有"_LColor"属性的Shader
/// </summary>
[AddComponentMenu("RALRATRO/LightAreaObject")]
[System.Reflection.Obfuscation(Exclude = true)]
public class LightAreaObject : MonoBehaviour
{
    Color mLightColor;
    private Renderer[] mRendererArray;
    private LightArea mLightArea;
    public LightArea LightArea
    {
        get { return mLightArea; }
        // Setting a value before Start has collected the renderers applies no color.
        set { mLightArea = value; SetAreaLight(); }
    }

    private TerrainBehaviour mTerrain;

    void Start()
    {
        mRendererArray = GetComponentsInChildren<Renderer>();
        if (mRendererArray != null && mRendererArray.Length > 0)
        {
            for (int i = 0; i < mRendererArray.Length; ++i)
            {
                for (int j = 0; j < mRendererArray[i].sharedMaterials.Length; ++j)
                {
                    if (mRendererArray[i].sharedMaterials[j].HasProperty("_LColor"))
                    {
                        mLightColor = mRendererArray[i].sharedMaterials[j].GetColor("_LColor");
                        // This break leaves only the inner loop, so with several matching
                        // renderers the saved color comes from the last one.
                        break;
                    }
                }
            }
        }

        mTerrain = FindObjectOfType(typeof(TerrainBehaviour)) as TerrainBehaviour;

        InvokeRepeating("InvokeUpdate", 0.5f, 0.02f);
    }

    void InvokeUpdate()
    {
        if (mLightArea == null)
        {
            return;
        }

		if (!mLightArea.IsInArea(gameObject.transform.position))
		{
			// LightArea中有Cylinder，脱离弄只再将LightArea置空
			mLightArea = null;
			// The field is cleared directly rather than through the setter, so the area color is
			// not reapplied before the original is restored.
			ResetColor();
		}
    }

    void OnDestroy()
    {
        if(mTerrain != null)
        {
            mTerrain = null;
        }
        mLightArea = null;
    }

    /// <summary>
    /// Writes through a MaterialPropertyBlock, so only this object's renderers take on this tint.
    /// </summary>
    private void SetAreaLight()
    {
        if (mRendererArray != null && mRendererArray.Length > 0)
        {
            for (int i = 0; i < mRendererArray.Length; ++i)
            {
                for (int j = 0; j < mRendererArray[i].sharedMaterials.Length; ++j)
                {
                    if (mRendererArray[i].sharedMaterials[j].HasProperty("_LColor"))
                    {
                        MaterialPropertyBlock block = new MaterialPropertyBlock();
                        // Reading the existing block first keeps other per-renderer overrides, and
                        // only renderers whose shared materials include _LColor are touched.
                        mRendererArray[i].GetPropertyBlock(block);
                        block.SetColor("_LColor", mLightArea.mLightColor);
                        mRendererArray[i].SetPropertyBlock(block);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same loop as SetAreaLight, but it writes the color saved in Start.
    /// </summary>
    private void ResetColor()
    {
        if (mRendererArray != null && mRendererArray.Length > 0)
        {
            for (int i = 0; i < mRendererArray.Length; ++i)
            {
                for (int j = 0; j < mRendererArray[i].sharedMaterials.Length; ++j)
                {
                    if (mRendererArray[i].sharedMaterials[j].HasProperty("_LColor"))
                    {
                        MaterialPropertyBlock block = new MaterialPropertyBlock();
                        mRendererArray[i].GetPropertyBlock(block);
                        block.SetColor("_LColor", mLightColor);
                        mRendererArray[i].SetPropertyBlock(block);
                        break;
                    }
                }
            }
        }
    }
}
