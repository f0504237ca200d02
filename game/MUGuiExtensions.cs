using UnityEngine;

/// <summary>
/// Finding the parts of a UI view.
/// </summary>
public static class MUGuiExtensions
{
    /// <summary>
    /// The object under root at the id, a path of names separated by ':' (or '/'), e.g.
    /// "BtnAdventure:image:imgBackStar0". Each name is looked for among the children first,
    /// then deeper down; an empty id is root itself, a name not found gives null.
    /// </summary>
    public static GameObject GetNGUIComponentByID(this GameObject root, string id)
    {
        if (root == null)
            return null;
        Transform t = root.transform;
        foreach (string name in (id ?? "").Split(':', '/'))
        {
            if (name.Length == 0)
                continue;
            Transform child = t.Find(name) ?? FindDeep(t, name);
            if (child == null)
                return null;
            t = child;
        }
        return t.gameObject;
    }

    static Transform FindDeep(Transform t, string name)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            Transform c = t.GetChild(i);
            Transform r = c.name == name ? c : FindDeep(c, name);
            if (r != null)
                return r;
        }
        return null;
    }
}
