/*
 * Creates a new empty GameObject with a MeshFilter and a MeshRenderer, and keeps references to
 * them and to the filter's mesh for later editing.
 */
using UnityEngine;

namespace PelvaVio
{
    public class FanshapeMeshItem
    {
        public GameObject gameObjce;
        public MeshFilter meshFilter;
        public MeshRenderer meshRender;
        public Mesh mesh;

        public FanshapeMeshItem()
        {
            gameObjce = new GameObject();
            meshFilter = gameObjce.AddComponent<MeshFilter>();
            meshRender = gameObjce.AddComponent<MeshRenderer>();
            mesh = meshFilter.mesh;
        }
    }
}
