/*
 * Colors a Text with m_SelectColor or m_UnSelectColor to match the on/off state of the Toggle on
 * the same object.
 */
using UnityEngine;

public class ToggleChangeTextColor : MonoBehaviour
{
    public UnityEngine.UI.Text m_TargetText;

    public Color m_SelectColor = Color.white;
    public Color m_UnSelectColor = Color.white;

    void Start()
    {
        UnityEngine.UI.Toggle toggle = GetComponent<UnityEngine.UI.Toggle>();
        if (toggle != null)
        {
            toggle.onValueChanged.AddListener(OnValueChange);

            // Applied once here so the text matches the toggle's initial state before any change
            // event. Without a Toggle, nothing happens.
            OnValueChange(toggle.isOn);
        }
    }

    void OnValueChange(bool b)
    {
        if(m_TargetText != null)
        {
            m_TargetText.color = b ? m_SelectColor : m_UnSelectColor;
        }
    }
}
