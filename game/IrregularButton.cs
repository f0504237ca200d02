/*
 * Makes clicks on this Image register only where pixel alpha reaches 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class IrregularButton : MonoBehaviour
{
    void Awake()
    {
        Image t_Image = GetComponent<Image>();
        t_Image.alphaHitTestMinimumThreshold = 0.1f;
    }
}
