using UnityEngine;

namespace CALTATRA
{
    /// <summary>
    /// The picture font (emoji) of the rich texts. One object of the UI carries it; instance is
    /// that one while it lives, and texts that show pictures wait for it.
    /// </summary>
    public class ImageFont : MonoBehaviour
    {
        public static ImageFont instance;

        void Awake()
        {
            instance = this;
        }

        void OnDestroy()
        {
            if (instance == this)
                instance = null;
        }
    }
}
