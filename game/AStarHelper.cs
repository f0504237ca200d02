/*
 * Draws a flat magenta wire square of side Length as an editor gizmo; the static show flag hides
 * it for every instance.
 */
using UnityEngine;

public class AStarHelper : MonoBehaviour
{
    [SerializeField]
    private bool center;
    [SerializeField]
    private float length = 30f;

    public bool Center { get { return center; } set { center = value; } }
    public float Length { get { return length; } set { length = value; } }

    private void Start()
    {
    
    }

    // Update is called once per frame
    private void Update()
    {

    }

    void OnGUI()
    {

    }

    void OnDrawGizmos()
    {
        if (!show)
            return;
        Gizmos.color = Color.magenta;
        // Otherwise shifting half a side along +x and -z puts the object at a corner; length 30
        // gives center offset (15, 0, -15).
        if (Center)
            Gizmos.DrawWireCube(transform.position, new Vector3(length, 0, length));
        else
            Gizmos.DrawWireCube(transform.position + new Vector3(length/2, 0, -length/2), new Vector3(length, 0, length));
    }

    public static bool show = true;
}
