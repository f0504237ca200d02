/*
 * Moves the object back and forth along axis through its starting position, speed units per
 * second, between -radius and +radius.
 */
using System;
using UnityEngine;

public class BuildingUpDown : MonoBehaviour
{
    private float curRadius;
    public float radius = 2;
    public float speed = 1f;
    public Vector3 axis = new Vector3(0, 0, 1);
    private float dir = 1;

    private Vector3 oriPos;

    void Start()
    {
        axis.Normalize();
        oriPos = this.gameObject.transform.position;
    }

    void Update()
    {
        curRadius += Time.deltaTime * speed * dir;

        // At each bound the offset is clamped and direction flips, so a long frame cannot
        // overshoot radius.
        if (curRadius > radius && dir > 0)
        {
            dir = -1;
            curRadius = radius;
        }
        if (curRadius < radius * -1 && dir < 0)
        {
            dir = 1;
            curRadius = -1 * radius;
        }

        var curPos = oriPos + curRadius * axis.normalized;
        this.gameObject.transform.position = curPos;
    }
}
