/*
 * Builds a lightning mesh once and replays it. The constructor creates a hidden GameObject, lets
 * BoltCreator fill segmentGroups through AddGroup, renders every group into one LineMesh and fades
 * vertex alpha near the start point. DisPlay reuses that prebuilt mesh by moving, rotating and
 * scaling the object so the generated Start–End span lands on the requested points.
 * BoltSegmentGroup keeps all subdivision passes in one list, with StartIndex marking the newest
 * pass. BoltSegment is a start and end pair.
 */
namespace Weather
{
    using System.Collections.Generic;
    using UnityEngine;

    public class Bolt
    {
        private BoltParameters paras;
        private LineMesh activeLineMesh;
        private GameObject _gameObject;

        /// <summary>
        /// The groups making up this bolt; AddGroup takes groups from the end of groupCache before
        /// allocating new ones.
        /// </summary>
        private readonly List<BoltSegmentGroup> segmentGroups = new List<BoltSegmentGroup>();
        private readonly List<BoltSegmentGroup> groupCache = new List<BoltSegmentGroup>();

        public Bolt(BoltParameters Paras)
        {
            paras = Paras;
            _gameObject = new GameObject("LightningBolt");
            _gameObject.transform.parent = null;
            _gameObject.transform.rotation = Quaternion.identity;
            _gameObject.transform.localScale = Vector3.one;
            _gameObject.transform.position = Vector3.zero;
            var mf = _gameObject.AddComponent<MeshFilter>();
            var mr = _gameObject.AddComponent<MeshRenderer>();
            mr.lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.Off;
            mr.receiveShadows = false;
            mr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            mr.reflectionProbeUsage = UnityEngine.Rendering.ReflectionProbeUsage.Off;
            mr.material = paras.mat;

            activeLineMesh = new LineMesh();

            // Create a new bolt creator and generate the bolt segments.
            BoltCreator boltCreator = new BoltCreator();
            // Must come before the loop below, since generation is what adds groups to
            // segmentGroups.
            boltCreator.OnGenerateBolt(this, paras);

            // Special considerations.
            for (int i = 0; i < segmentGroups.Count; i++)
            {
                var currentSegmentGroup = segmentGroups[i];
                // Every group gets the same lifetime, with its peak spanning the whole of it.
                currentSegmentGroup.LifeTime = paras.LifeTime;
                currentSegmentGroup.PeakStart = 0.0f;
                currentSegmentGroup.PeakEnd = currentSegmentGroup.LifeTime;
                // All groups are rendered into the single activeLineMesh that the filter receives
                // below.
                RenderGroup(activeLineMesh, currentSegmentGroup, paras);
            }

            mf.sharedMesh = activeLineMesh.mesh;

            Hide();

            // Reads the mesh colors and vertices, so it must run after the groups are rendered.
            AlterAlpha();
        }

        public BoltParameters Paras
        {
            get { return paras; }
        }

        public GameObject gameObject
        {
            get { return _gameObject; }
        }

        public void DisPlay(Vector3 start, Vector3 end)
        {
            _gameObject.SetActive(true);
            // The mesh vertices were generated between paras.Start and paras.End with an identity
            // transform, so those points are the old span being mapped.
            ChangeTransform(paras.Start, paras.End, start, end);
            activeLineMesh.AlterFadeLifeTime(Time.timeSinceLevelLoad);
        }

        public void Hide()
        {
            _gameObject.SetActive(false);
        }

        public void Destroy()
        {
            // activeLineMesh is null afterwards, so DisPlay must not be called after Destroy.
            activeLineMesh.Reset();
            activeLineMesh = null;
            segmentGroups.Clear();
            groupCache.Clear();
            if (_gameObject != null)
            {
                GameObject.DestroyImmediate(_gameObject);
            }
        }

        /// <summary>
        /// Scales alpha for vertices whose distance along the bolt axis from paras.Start is under
        /// half the bolt length. alternativeEnd lies half a length behind Start, so
        /// maxVectorNormalized points from Start toward End and maxLength is half the length. For a
        /// length of 20, a vertex 5 units along the axis keeps 5/10 of its alpha, a vertex at Start
        /// drops to 0, and vertices 10 or more units away are untouched. The Abs fades points
        /// behind Start the same way.
        /// </summary>
        private void AlterAlpha()
        {
            float percentOfAlpha = 0.5f;

            Vector3 centerStart = paras.Start;
            Vector3 centerEnd = (paras.Start - paras.End).normalized;
            float length = Vector3.Distance(paras.Start, paras.End);

            Vector3 alternativeEnd = centerStart + centerEnd * length * percentOfAlpha;
            Vector3 maxVectorNormalized = (centerStart - alternativeEnd).normalized;
            float maxLength = Vector3.Distance(centerStart, alternativeEnd);
            // Mesh.colors returns a copy, so the edited array is assigned back at the end.
            Color[] colors = activeLineMesh.mesh.colors;
            Vector3[] vertices = activeLineMesh.mesh.vertices;

            for (int i = 0; i < vertices.Length; i++)
            {
                Vector3 pointVector = vertices[i] - centerStart;
                float dot = Mathf.Abs(Vector3.Dot(pointVector, maxVectorNormalized));
                if (dot < maxLength)
                {
                    colors[i].a *= Mathf.Lerp(0, 1, dot / maxLength);
                }
            }
            activeLineMesh.mesh.colors = colors;
        }

        /// <summary>
        /// Scale is the length ratio, e.g. old 20 and new 10 give 0.5. The rotation is axis-angle
        /// between the old and new directions.
        /// Position is chosen so the rotated, scaled old end lands on the new end.
        /// </summary>
        private void ChangeTransform(Vector3 oldStart, Vector3 oldEnd, Vector3 newStart, Vector3 newEnd)
        {
            Vector3 newScale = new Vector3(1, 1, 1);
            Vector3 newPosition = new Vector3(0, 0, 0);
            Vector3 newAngle = new Vector3(0, 0, 0);

            //Scale
            newScale *= Vector3.Distance(newStart, newEnd) / Vector3.Distance(oldStart, oldEnd);

            // Both directions use start minus end, so the rotation carries the old direction onto
            // the new one.
            Vector3 oldVectorNormalized = (oldStart - oldEnd).normalized;
            Vector3 newVectorNormalized = (newStart - newEnd).normalized;
            //Angle
            Vector3 Xunit = Vector3.Cross(oldVectorNormalized, newVectorNormalized).normalized;
            // The clamp keeps Acos inside its domain when rounding pushes the dot product just
            // past 1.
            float angle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(oldVectorNormalized, newVectorNormalized), -1f, 1f));
            // Axis-angle form: the axis is scaled by sin of half the angle, and w is cos of half
            // the angle.
            Quaternion q = new Quaternion(Xunit.x * Mathf.Sin(angle / 2), Xunit.y * Mathf.Sin(angle / 2), Xunit.z * Mathf.Sin(angle / 2), Mathf.Cos(angle / 2));
            Matrix4x4 m = Matrix4x4.TRS(new Vector3(0, 0, 0), q, new Vector3(1, 1, 1));

            //Position
            Vector3 endToPoint = m.MultiplyPoint(oldEnd);
            // Since the scale is uniform, the placed object maps oldEnd to position plus the
            // scaled, rotated oldEnd, which equals newEnd. The rotated, scaled span also matches
            // newStart minus newEnd, so the start lands too. For example, old (0,0,0)-(0,20,0) and
            // new (0,0,0)-(0,10,0) give scale 0.5, no rotation and position (0,10,0) minus
            // (0,10,0), which is zero.
            newPosition += newEnd - endToPoint * newScale.x;

            //Alter transform
            _gameObject.transform.position = newPosition;
            _gameObject.transform.localScale = newScale;
            _gameObject.transform.rotation = q;
        }

        public BoltSegmentGroup AddGroup()
        {
            BoltSegmentGroup group;
            if (groupCache.Count == 0)
            {
                group = new BoltSegmentGroup();
            }
            else
            {
                int lastIndex = groupCache.Count - 1;
                group = groupCache[lastIndex];
                // Reset clears only StartIndex and Segments; width, color and timing fields keep
                // their old values until the caller sets them.
                group.Reset();
                groupCache.RemoveAt(lastIndex);
            }

            segmentGroups.Add(group);
            return group;
        }

        /// <summary>
        /// Draws only the newest subdivision pass, from StartIndex on. Width starts at half of
        /// LineWidth and drops by a fixed step per segment. For example, a half-width of 1,
        /// EndWidthMultiplier 0.2 and 4 segments give a step of 0.2 and widths 1, 0.8, 0.6 and 0.4.
        /// </summary>
        public void RenderGroup(LineMesh currentLineRenderer, BoltSegmentGroup group, BoltParameters p)
        {
            // This return also prevents dividing by a zero numSegs below.
            if (group.SegmentCount == 0)
                return;

            float currentWidth = group.LineWidth * 0.5f;
            int numSegs = group.Segments.Count - group.StartIndex;
            float widthDelta = (currentWidth - (currentWidth * p.EndWidthMultiplier)) / numSegs;
            float lifeTimeOffset = 0.0f;
            Vector4 Peak = new Vector4(lifeTimeOffset, lifeTimeOffset + group.PeakStart, lifeTimeOffset + group.PeakEnd, 1f);

            // Create a local radiance value for each individual segment. This allows for a progressive change between intensities,
            // giving them the appearance of a traveling wave.
            float waveTime = 0.0f;
            float waveNormalize = 0.0f;
            if (p.GrowthMultiplier > 0.0f)
            {
                // For example, LifeTime 1, 4 segments and GrowthMultiplier 0.5 give 0.125, so the
                // second segment's peak shifts by 0.125, the third by 0.25, and so on.
                waveTime = group.LifeTime / numSegs * p.GrowthMultiplier;
                waveNormalize = 0.0f;
            }
            else
            {
                waveTime = 0.0f;
                waveNormalize = 0.0f;
            }

            // Begin the usage of the Line Mesh from this point.
            currentLineRenderer.BeginLine
            (
                group.Segments[group.StartIndex].Start, group.Segments[group.StartIndex].End,
                currentWidth, group.Color, paras.LineIntensity, Peak,
                p.GlowWidthMultiplier, p.GlowIntensity
            );

            for (int i = group.StartIndex + 1; i < group.Segments.Count; i++)
            {
                currentWidth -= widthDelta;

                // A growth of 1 or more keeps one peak for every segment. A growth of 0 or less
                // leaves waveTime at 0, so nothing shifts.
                if (p.GrowthMultiplier < 1.0f)
                {
                    waveNormalize += waveTime;
                    // The Color is converted implicitly to the Vector4 Peak. Only the first two
                    // components shift, while the peak end stays fixed.
                    Peak = new Color(lifeTimeOffset + waveNormalize, lifeTimeOffset + group.PeakStart + waveNormalize, lifeTimeOffset + group.PeakEnd, 1f);
                }

                currentLineRenderer.AppendLine
                (
                    group.Segments[i].Start, group.Segments[i].End,
                    currentWidth, group.Color, paras.LineIntensity, Peak,
                    p.GlowWidthMultiplier, p.GlowIntensity
                );
            }

            // End the Line Mesh.
            currentLineRenderer.PopulateMesh();
        }
    }

    /// <summary>
    /// Segments keeps every subdivision pass in order. StartIndex is the index of the first segment
    /// of the latest pass, so SegmentCount and RenderGroup skip the earlier passes.
    /// </summary>
    public class BoltSegmentGroup
    {
        public int StartIndex;
        public float LineWidth;
        public Color32 Color;
        public float LifeTime;
        public float PeakStart;
        public float PeakEnd;
        public float Delay;
        public List<BoltSegment> Segments = new List<BoltSegment>();

        public int SegmentCount
        {
            get { return Segments.Count - StartIndex; }
        }

        public void Reset()
        {
            StartIndex = 0;
            Segments.Clear();
        }
    }

    public class BoltSegment
    {
        public Vector3 Start;
        public Vector3 End;

        public BoltSegment(Vector3 _Start, Vector3 _End)
        {
            Start = _Start;
            End = _End;
        }
    }
}
