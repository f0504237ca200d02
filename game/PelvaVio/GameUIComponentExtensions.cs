using UnityEngine;
using CALTATRA;

namespace PelvaVio
{
    /// <summary>
    /// The component made for a view object. The lists record it as their listener's parameter
    /// when they make it, so a pooled object can be given back its component.
    /// </summary>
    public static class GameUIComponentExtensions
    {
        public static GameUIComponent ToGameUIComponent(this GameObject go)
        {
            if (go == null)
                return null;
            EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
            return listener != null ? listener.parameter as GameUIComponent : null;
        }

        public static T ToGameUIComponent<T>(this GameObject go) where T : GameUIComponent
        {
            return go.ToGameUIComponent() as T;
        }
    }
}
