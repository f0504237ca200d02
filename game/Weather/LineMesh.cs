namespace Weather
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// The mesh of a lightning bolt: one quad per segment, two vertices at each end (the shader
    /// pushes them apart across the view by the signed half width). Per vertex: normal = segment
    /// direction, uv = corner, uv2 = (signed half width, glow width multiplier), uv3 = (line
    /// intensity, glow intensity), colour, and tangent = fade times (start, peak start, peak end, w),
    /// moved to the time the bolt is shown by AlterFadeLifeTime.
    /// </summary>
    public class LineMesh
    {
        private readonly List<Vector3> vertices = new List<Vector3>();
        private readonly List<Vector3> directions = new List<Vector3>();
        private readonly List<Vector2> uvs = new List<Vector2>();
        private readonly List<Vector2> widths = new List<Vector2>();
        private readonly List<Vector2> intensities = new List<Vector2>();
        private readonly List<Color> colors = new List<Color>();
        private readonly List<Vector4> lifeTimes = new List<Vector4>();
        private readonly List<int> triangles = new List<int>();
        private float timeOffset;

        public Mesh mesh { get; private set; }

        public LineMesh()
        {
            mesh = new Mesh { name = "LineMesh" };
        }

        /// <summary>
        /// Starts a new line with its first segment.
        /// </summary>
        public void BeginLine(Vector3 start, Vector3 end, float radius, Color32 color, float lineIntensity, Vector4 lifeTime, float glowWidthMultiplier, float glowIntensity)
        {
            AddSegment(start, end, radius, color, lineIntensity, lifeTime, glowWidthMultiplier, glowIntensity);
        }

        /// <summary>
        /// Adds the next segment of the current line.
        /// </summary>
        public void AppendLine(Vector3 start, Vector3 end, float radius, Color32 color, float lineIntensity, Vector4 lifeTime, float glowWidthMultiplier, float glowIntensity)
        {
            AddSegment(start, end, radius, color, lineIntensity, lifeTime, glowWidthMultiplier, glowIntensity);
        }

        private void AddSegment(Vector3 start, Vector3 end, float radius, Color32 color, float lineIntensity, Vector4 lifeTime, float glowWidthMultiplier, float glowIntensity)
        {
            int firstVertex = vertices.Count;
            Vector3 dir = end - start;
            for (int i = 0; i < 4; i++)
            {
                vertices.Add(i < 2 ? start : end);
                directions.Add(dir);
                uvs.Add(new Vector2(i < 2 ? 0f : 1f, i % 2 == 0 ? 0f : 1f));
                widths.Add(new Vector2(i % 2 == 0 ? -radius : radius, glowWidthMultiplier));
                intensities.Add(new Vector2(lineIntensity, glowIntensity));
                colors.Add(color);
                lifeTimes.Add(new Vector4(lifeTime.x + timeOffset, lifeTime.y + timeOffset, lifeTime.z + timeOffset, lifeTime.w));
            }
            triangles.Add(firstVertex); triangles.Add(firstVertex + 1); triangles.Add(firstVertex + 2);
            triangles.Add(firstVertex + 2); triangles.Add(firstVertex + 1); triangles.Add(firstVertex + 3);
        }

        /// <summary>
        /// Writes every segment added so far into the mesh.
        /// </summary>
        public void PopulateMesh()
        {
            mesh.Clear();
            mesh.vertices = vertices.ToArray();
            mesh.normals = directions.ToArray();
            mesh.uv = uvs.ToArray();
            mesh.uv2 = widths.ToArray();
            mesh.uv3 = intensities.ToArray();
            mesh.colors = colors.ToArray();
            mesh.tangents = lifeTimes.ToArray();
            mesh.triangles = triangles.ToArray();
        }

        /// <summary>
        /// Moves the fade times so that they count from the given time.
        /// </summary>
        public void AlterFadeLifeTime(float time)
        {
            float delta = time - timeOffset;
            timeOffset = time;
            Vector4[] tangents = mesh.tangents;
            for (int i = 0; i < tangents.Length; i++)
            {
                tangents[i].x += delta;
                tangents[i].y += delta;
                tangents[i].z += delta;
            }
            for (int i = 0; i < lifeTimes.Count; i++)
            {
                lifeTimes[i] = new Vector4(lifeTimes[i].x + delta, lifeTimes[i].y + delta, lifeTimes[i].z + delta, lifeTimes[i].w);
            }
            mesh.tangents = tangents;
        }

        public void Reset()
        {
            vertices.Clear();
            directions.Clear();
            uvs.Clear();
            widths.Clear();
            intensities.Clear();
            colors.Clear();
            lifeTimes.Clear();
            triangles.Clear();
            timeOffset = 0f;
            mesh.Clear();
        }
    }
}
