using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named values that scripts hang on a scene or UI object (e.g. "Character_ID"), read back when
/// the object is picked.
/// </summary>
public class ControllerExt : MonoBehaviour
{
    readonly Dictionary<object, object> param = new Dictionary<object, object>();

    /// <summary>Sets the value of key (a later value replaces the earlier one).</summary>
    public void addParam(object key, object value)
    {
        param[key] = value;
    }

    /// <summary>The value of key, or null.</summary>
    public object getParam(object key)
    {
        object value;
        return key != null && param.TryGetValue(key, out value) ? value : null;
    }
}
