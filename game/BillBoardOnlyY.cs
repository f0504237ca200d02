using UnityEngine;

/// <summary>
/// Turns the object to face the main camera about the vertical axis only, so it never tilts.
/// </summary>
public class BillBoardOnlyY : MonoBehaviour
{
    private Camera camera;

    // Use this for initialization
    void Start()
    {
        camera = Camera.main;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 targetPos = camera.transform.position;
        // Using the object's own height keeps the look direction level.
        targetPos.y = transform.position.y;
        transform.LookAt(targetPos);
    }
}   
