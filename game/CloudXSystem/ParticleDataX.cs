using UnityEngine;

namespace CloudXSystem
{
    /// <summary>
    /// One quad of a cloud mesh: its four vertices, centre, size and depth from the camera. Sorting
    /// puts the farthest quad first, so the quads draw back to front.
    /// </summary>
    public class ParticleDataX : System.IComparable<ParticleDataX>
    {
        public VertData[] VertsDataArray;
        public Vector3 center;
        public Vector2 size;
        private float depth;

        /// <summary>
        /// Vertices in the order left-up, left-down, right-up, right-down; mvMatrix takes object
        /// space to camera space.
        /// </summary>
        public ParticleDataX(VertData v0, VertData v1, VertData v2, VertData v3, Matrix4x4 mvMatrix)
        {
            VertsDataArray = new VertData[] { v0, v1, v2, v3 };
            center = (v0.position + v1.position + v2.position + v3.position) * 0.25f;
            size = new Vector2(Vector3.Distance(v0.position, v2.position), Vector3.Distance(v0.position, v1.position));
            depth = mvMatrix.MultiplyPoint(center).z;
        }

        public int CompareTo(ParticleDataX other)
        {
            return other.depth.CompareTo(depth);
        }
    }
}
