using UnityEngine;

/// <summary>
/// Holds one inspector-editable float; its Unity message methods are empty.
/// </summary>
public class LogTest : MonoBehaviour
{
    public float value;


    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
    }
}
