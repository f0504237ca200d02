/*
 * Applies a draw order to this object once, at start. For UI it makes sure there is a Canvas that
 * overrides sorting with order, plus a BetterGraphicRaycaster when isGraphic is set. Otherwise it
 * assigns order to each Renderer found under the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDepth : MonoBehaviour
{
    public int order;
    public bool isGraphic;
    public bool isUI = true;

	// Use this for initialization
	void Start () {
		if(isUI)
        {
            Canvas canvas = GetComponent<Canvas>();
            if(canvas == null)
            {
                canvas = gameObject.AddComponent<Canvas>();
            }
            canvas.overrideSorting = true;
            canvas.sortingOrder = order;

            if(isGraphic)
            {
                BetterGraphicRaycaster graphic = GetComponent<BetterGraphicRaycaster>();
                if(graphic == null)
                {
                    graphic = gameObject.AddComponent<BetterGraphicRaycaster>();
                }
            }
        }
        else
        {
            // Only renderers that exist when Start runs are updated.
            Renderer[] renderers = GetComponentsInChildren<Renderer>();
            foreach (Renderer r in renderers)
            {
                r.sortingOrder = order;
            }
        }
        
	}
}
