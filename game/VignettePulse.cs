using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class VignettePulse : MonoBehaviour
{
    PostProcessVolume m_Volume;

	Vignette m_Vignette;
	GrayScale m_GrayScale;

    void Start()
    {
        // Create a new profile containing only a vignette effect set to be always
        // active with a default weight of 0. We will change this weight later
        m_Vignette = ScriptableObject.CreateInstance<Vignette>();
        m_Vignette.enabled.Override(true);
        m_Vignette.intensity.Override(0f);

		m_GrayScale = ScriptableObject.CreateInstance<GrayScale>();
		m_GrayScale.enabled.Override(true);
		m_GrayScale.blend.Override(0f);

		// Priority 100 lets this volume outweigh lower-priority ones. Both effects start at zero,
		// so nothing shows until Update runs.
		var settings = new PostProcessEffectSettings[] { m_Vignette, m_GrayScale };
        // Use QuickVolume to automate isGlobal and bounds settings to reduce the
        // twice-as-long-to-type volume setup code (although a bit less flexible):
        m_Volume = PostProcessManager.instance.QuickVolume(gameObject.layer, 100f, settings);
    }

    void Update()
    {
        // We can use any curve we like here - using a sine wave as an example
        var f = 1f - Mathf.Sin(Time.realtimeSinceStartup);
        // Realtime ignores Time.timeScale. f = 1 − sin(t) swings between 0 and 2: t = 0 gives 1, t
        // ≈ 1.57 gives 0, and t ≈ 4.71 gives 2.
        m_Vignette.intensity.value = f;
		m_GrayScale.blend.value = f;
    }
    
    // The volume and its effects go with this component.
    void OnDestroy()
    {
        // You'll need to destroy the profile yourself as it won't be attached to
        // any game object :
        RuntimeUtilities.DestroyVolume(m_Volume, true);
    }
}
