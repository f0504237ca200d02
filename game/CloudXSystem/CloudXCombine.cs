/*
 * Reorders a quad-particle mesh once on Start, then removes itself. SortVerts groups vertices by
 * four into ParticleDataX entries built with a main-camera-relative matrix, sorts them by that
 * type's comparison, and writes position, color and uv through uv4 back to the shared mesh in the
 * new order; no colors are recomputed.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CloudXSystem
{
    public  class CloudXCombine : MonoBehaviour
    {
        void Start()
        {
            SortVerts();
            GameObject.DestroyImmediate(this);
        }

        //法線を元におおよその奥行を求めて、たまうち順に上から頂点を並び変える
        public void SortVerts()
        {
            // Reads Camera.main directly, so a scene without a camera tagged MainCamera throws
            // here.
            Transform fwdVector = Camera.main.transform;

            Mesh mesh = GetComponent<MeshFilter>().sharedMesh;
            Vector3[] verts = mesh.vertices;
            Vector2[] uvs = mesh.uv;
            Vector2[] uv2s = mesh.uv2;
            Vector2[] uv3s = mesh.uv3;
            Vector2[] uv4s = mesh.uv4;
            Color[] colors = mesh.colors;
            List<ParticleDataX> tempVerts = new List<ParticleDataX>();
            Matrix4x4 mvMatrix = fwdVector.worldToLocalMatrix * Matrix4x4.TRS(this.transform.position, this.transform.rotation, this.transform.localScale);


            // Needs a vertex count that is a multiple of four, with colors and all four uv
            // channels on every vertex.
            for (int i = 0; i < mesh.vertexCount; i += 4)
            {
                VertData[] vd = new VertData[4];
                for (int v = 0; v < 4; v++)
                {
                    vd[v].position = verts[i + v];
                    vd[v].color = colors[i + v];
                    vd[v].uv = uvs[i + v];
                    vd[v].uv2 = uv2s[i + v];
                    vd[v].uv3 = uv3s[i + v];
                    vd[v].uv4 = uv4s[i + v];
                }

                tempVerts.Add(new ParticleDataX(vd[0], vd[1], vd[2], vd[3], mvMatrix));
            }

            tempVerts.Sort();
            for (int i = 0; i < tempVerts.Count; i++)
            {
                for (int v = 0; v < 4; v++)
                {
                    verts[i * 4 + v] = tempVerts[i].VertsDataArray[v].position;
                    uvs[i * 4 + v] = tempVerts[i].VertsDataArray[v].uv;
                    uv2s[i * 4 + v] = tempVerts[i].VertsDataArray[v].uv2;
                    uv3s[i * 4 + v] = tempVerts[i].VertsDataArray[v].uv3;
                    uv4s[i * 4 + v] = tempVerts[i].VertsDataArray[v].uv4;
                    colors[i * 4 + v] = tempVerts[i].VertsDataArray[v].color;
                }
            }

            // Arrays go back onto the shared mesh; no particle cache is kept.
            mesh.vertices = verts;
            mesh.uv = uvs;
            mesh.uv2 = uv2s;
            mesh.uv3 = uv3s;
            mesh.uv4 = uv4s;
            mesh.colors = colors;

        }
    }
}
