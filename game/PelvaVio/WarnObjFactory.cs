/*
 * Builds flat warning-marker GameObjects on the XZ plane around the origin, as a fan-shaped sector
 * or a centred square. Each static method fills vertex and triangle arrays, creates a GameObject
 * with a MeshFilter and MeshRenderer, gives it a new material and a new mesh, and sets its layer.
 * The methods share no state.
 */
using UnityEngine;

namespace PelvaVio
{
    public class WarnObjFactory
    {
        public WarnObjFactory()
        {

        }


        /// <summary>
        /// The sector spans fAngle degrees of yaw centred on local forward (+Z), with nPoints
        /// triangles sharing the origin as apex.
        /// </summary>
        public static GameObject CreateSectorObject(float fAngle, float fRadius, int nPoints) 
        {
            float fAnglePerRay = fAngle / nPoints;

            // Index 0 is the apex and the other nPoints + 1 entries lie on the arc, so fAngle 90
            // with nPoints 4 gives 22.5° steps and rays at -45, -22.5, 0, 22.5 and 45.
            Vector3[] vecVertices = new Vector3[nPoints + 2];
            vecVertices[0] = Vector3.zero;

            for (int i = 1; i < (nPoints + 2); i++)
            {
                Quaternion rotation = Quaternion.Euler(0, (-fAngle / 2) + (fAnglePerRay * (i - 1)), 0);
                Vector3 direction = rotation * Vector3.forward;
                var resultPos = direction * fRadius;
                vecVertices[i] = resultPos;
            }

            int nTriangles = vecVertices.Length - 2;
            int[] triangles = new int[nTriangles * 3];

            // Each triangle joins the apex with two neighbouring arc points, forming a fan.
            for (int i = 0; i < nTriangles; i++)
            {
                triangles[3 * i] = 0;
                triangles[3 * i + 1] = i + 1;
                triangles[3 * i + 2] = i + 2;
            }

            GameObject obj = new GameObject();
            MeshFilter meshFilter = obj.AddComponent<MeshFilter>();
            MeshRenderer meshRenderer = obj.AddComponent<MeshRenderer>();
            meshRenderer.material = new Material(Shader.Find("Warning/sampleShader"));
            // The shader receives the squared radius, not the radius.
            meshRenderer.material.SetFloat("_SqrRadius", fRadius * fRadius);

            Mesh mesh = new Mesh();
            meshFilter.mesh = mesh;

            mesh.vertices = vecVertices;
            mesh.triangles = triangles;

            //设置层(warning)
            obj.layer = 28;

            return obj;
        }

        /// <summary>
        /// Square of side fWidth centred on the origin, so width 2 puts its corners at ±1 on X and
        /// Z.
        /// </summary>
        public static GameObject CreateCenterSquareObject(float fWidth) 
        {
            float fHalfWidth = fWidth / 2.0f;
            Vector3[] vecVertices =
            {
                new Vector3(-fHalfWidth, 0, -fHalfWidth),
                new Vector3(-fHalfWidth, 0, fHalfWidth),
                new Vector3(fHalfWidth,0,fHalfWidth),
                new Vector3(fHalfWidth,0,-fHalfWidth)
            };

            Vector2[] uv =
            {
                new Vector2(0,0),
                new Vector2(0,1),
                new Vector2(1,1),
                new Vector2(1,0)

            };
            // Two triangles split the quad along the diagonal from corner 0 to corner 2, and with
            // these uv values the texture covers it once.
            int[] triangles = { 0, 1, 2, 0, 2, 3 }; 

            GameObject obj = new GameObject();
            MeshFilter meshFilter = obj.AddComponent<MeshFilter>();
            MeshRenderer meshRenderer = obj.AddComponent<MeshRenderer>();
            meshRenderer.material = new Material(Shader.Find("GOE/Effect/FakeShadow"));
            // The "as" cast yields null if no Texture2D named "warning" loads.
            Texture2D shadowTexture = Resources.Load("warning", typeof(Texture2D)) as Texture2D;
            meshRenderer.material.SetTexture("_MainTex", shadowTexture);
            meshRenderer.material.SetColor("_Color", Color.red);

            Mesh mesh = new Mesh();
            meshFilter.mesh = mesh;
            mesh.vertices = vecVertices;
            mesh.triangles = triangles;
            mesh.uv = uv;
            //设置层(warning)
            obj.layer = 28;

            return obj;
        }
    }
}
