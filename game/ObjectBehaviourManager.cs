using UnityEngine;

/// <summary>
/// Finds the ObjectBehaviour of a named object under this one, so scripts can switch its material
/// by name.
/// </summary>
public class ObjectBehaviourManager : MonoBehaviour
{
    /// <summary>
    /// Inactive objects count too; null when no object of that name has an ObjectBehaviour.
    /// </summary>
    public ObjectBehaviour GetObjectBehaviour(string name)
    {
        ObjectBehaviour[] behaviours = GetComponentsInChildren<ObjectBehaviour>(true);
        for (int i = 0; i < behaviours.Length; i++)
        {
            if (behaviours[i].gameObject.name == name)
                return behaviours[i];
        }
        return null;
    }
}
