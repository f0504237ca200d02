/*
 * Holds five spring-like material values, with a parameterless constructor so serializers such as
 * XmlSerializer can create it, and one that sets all five.
 */
using UnityEngine;
using System.Xml.Serialization;

public class MaterialData
{
    public float Damp;
    public float Elasticity;
    public float Stiffness;
    public float Inert;
    public Vector3 EndOffset;

    public MaterialData() { }

    public MaterialData(float damp, float elasticity, float stiffness, float inert, Vector3 endoffset)
    {
        Damp = damp;
        Elasticity = elasticity;
        Stiffness = stiffness;
        Inert = inert;
        EndOffset = endoffset;
    }
}
