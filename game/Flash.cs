using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lightning during rain. While open, a flash starts at once and then every cd seconds: a weak
/// pre-flash lasting flashPreTime, a dark gap of flashSpace, then the main flash, which falls from
/// maxFlashIntensity back to none over half a second. The brightness goes to the shaders as
/// _Flash (1 is no flash, with the _FLASH keyword on while flashing), the quads of flashQuadList
/// are shown while it is lit, and flashEnvir (0 to 1) tells WeatherManager how far to brighten
/// the scene colours back toward their clear-weather values.
/// </summary>
public class Flash : MonoBehaviour
{
    private const float MainFlashTime = 0.5f;

    public float flashEnvir = 0f;
    public List<GameObject> flashQuadList;
    public float maxFlashIntensity = 3f;
    public float flashPreTime = 0.1f;
    public float flashSpace = 0.1f;
    public float cd = 8f;

    private bool _open;
    private float _sinceLast;
    // Time into the current flash; below 0 when no flash is running.
    private float _flashTime = -1f;

    public void OpenFlash()
    {
        _open = true;
        _sinceLast = cd;
    }

    /// <summary>
    /// Stops at once, including a flash under way.
    /// </summary>
    public void CloseFlash()
    {
        _open = false;
        _flashTime = -1f;
        SetBrightness(0f);
    }

    void Update()
    {
        if (_open)
        {
            _sinceLast += Time.deltaTime;
            if (_flashTime < 0f && _sinceLast >= cd)
            {
                _sinceLast = 0f;
                _flashTime = 0f;
            }
        }
        if (_flashTime < 0f)
            return;
        _flashTime += Time.deltaTime;
        float mainStart = flashPreTime + flashSpace;
        if (_flashTime < flashPreTime)
            SetBrightness(0.5f);
        else if (_flashTime < mainStart)
            SetBrightness(0f);
        else if (_flashTime < mainStart + MainFlashTime)
            SetBrightness(1f - (_flashTime - mainStart) / MainFlashTime);
        else
        {
            _flashTime = -1f;
            SetBrightness(0f);
        }
    }

    void OnDisable()
    {
        CloseFlash();
    }

    /// <summary>
    /// level 0 is no flash, 1 the full flash.
    /// </summary>
    private void SetBrightness(float level)
    {
        flashEnvir = level;
        if (level > 0f)
        {
            Shader.EnableKeyword("_FLASH");
            Shader.SetGlobalFloat("_Flash", Mathf.Lerp(1f, maxFlashIntensity, level));
        }
        else
        {
            Shader.DisableKeyword("_FLASH");
            Shader.SetGlobalFloat("_Flash", 1f);
        }
        if (flashQuadList == null)
            return;
        for (int i = 0; i < flashQuadList.Count; i++)
        {
            if (flashQuadList[i] != null)
                flashQuadList[i].SetActive(level > 0f);
        }
    }
}
