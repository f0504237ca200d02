/*
 * Shows the assigned shadow image's GameObject while this component is enabled and hides it when
 * disabled; with no image assigned, nothing happens.
 */
namespace CALTATRA
{
    using UnityEngine;
    using UnityEngine.UI;
    public class UIActorShadow : MonoBehaviour
    {
        public RawImage ShadowRawImage;
		void OnDisable () 
		{
	        if (ShadowRawImage != null)
	        {
	            ShadowRawImage.gameObject.SetActive(false);
	        }
		}

		void OnEnable()
		{
            if (ShadowRawImage != null)
            {
                ShadowRawImage.gameObject.SetActive(true);
            }
		}
    }
}
