using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// The background settings of a panel, read by GameUICompoentExpand when the panel is made:
    /// blur the game view while the panel is up (m_GameBlur), or show a blurred copy of the screen
    /// behind it (m_UIBlur), with blurWaitImage shown until that copy is ready.
    /// </summary>
    public class UIBGConfig : MonoBehaviour
    {
        public bool m_GameBlur;
        public bool m_UIBlur;
        public Sprite blurWaitImage;
    }
}
