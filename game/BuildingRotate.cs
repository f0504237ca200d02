/*
 * Spins its object around axis by speed degrees per second, scaled by frame time.
 */
using UnityEngine;

public class BuildingRotate : MonoBehaviour
{

    public Vector3 axis = new Vector3(0, 0, 1);
    public float speed = 10;
    void Start()
	{
	}

	void Update ()
	{
        this.gameObject.transform.Rotate(axis, speed * Time.deltaTime);
	}
}
