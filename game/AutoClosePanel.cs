/*
 * Closes a UI panel when the user clicks or taps outside it. Each LateUpdate it takes a
 * left-button press or the first touch that just began, and ray-casts the UI through the current
 * EventSystem at that point. The panel closes unless the first hit lies under this object, extra1
 * or extra2; a press that hits no UI at all also closes it. Closing optionally deactivates the
 * panel and then invokes onAutoClose.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AutoClosePanel : MonoBehaviour
{
    public bool closeSelf = true;
    /// <summary>
    /// Invoked on every close, whether or not closeSelf deactivated the panel.
    /// </summary>
    public Action onAutoClose;
    /// <summary>
    /// Extra roots whose clicks count as inside the panel; either may be null.
    /// </summary>
    public GameObject extra1, extra2;

    void LateUpdate()
    {
        bool clicked = Input.GetMouseButtonDown(0);
        // A mouse press takes precedence. Otherwise only a touch in its Began phase counts, so
        // held or moving fingers do not close the panel.
        bool clickTouch = Input.touchCount > 0;
        if (clicked || clickTouch)
        {
            bool guiClick = false;
            Vector2 scrPos = Vector2.zero;
            if (clicked)
            {
                scrPos = Input.mousePosition;
                guiClick = true;
            }
            else
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch t = Input.GetTouch(i);
                    if (t.phase == TouchPhase.Began)
                    {
                        scrPos = t.position;
                        guiClick = true;
                        break;
                    }
                }
            }
            if (!guiClick)
            {
                return;
            }


            var currentES = UnityEngine.EventSystems.EventSystem.current;
            // Without an EventSystem, nothing is closed.
            if (currentES != null)
            {
                var eventData = new UnityEngine.EventSystems.PointerEventData(currentES);
                eventData.position = scrPos;

                List<UnityEngine.EventSystems.RaycastResult> results = new List<UnityEngine.EventSystems.RaycastResult>();
                currentES.RaycastAll(eventData, results);
                if (results.Count > 0)
                {
                    // Only the first ray-cast result is tested against the three roots.
                    Transform currentGroup = results[0].gameObject.transform;
                    if (!IsChild(gameObject, currentGroup) && 
                        !IsChild(extra1, currentGroup) &&
                        !IsChild(extra2, currentGroup))
                    {
                        Close();
                    }
                }
                else
                {
                    Close();
                }
            }
        }
    }

    /// <summary>
    /// True when tf is root's transform or one of its ancestors is; a null root never matches.
    /// </summary>
    bool IsChild(GameObject root, Transform tf)
    {
        if (root == null)
            return false;
        Transform root_tf = root.transform;
        if (tf == root_tf)
            return true;
        Transform parent = tf;
        while (parent.parent != null)
        {
            parent = parent.parent;
            if (parent == root_tf)
                return true;
        }
        return false;
    }

    void Close()
    {
        if(closeSelf)
            gameObject.SetActive(false);
        if (onAutoClose != null)
            onAutoClose();
    }
}
