/*
 * Generates bolt geometry by recursive midpoint displacement. GenerateBolt adds a group holding
 * one straight segment. Each pass then splits every segment of the previous pass at a randomly
 * displaced midpoint, and the displacement halves from pass to pass. Early passes may also start
 * forks as new groups with fewer passes left.
 */
namespace Weather
{
    using UnityEngine;

    public class BoltCreator
    {
        public BoltCreator()
        { }

        /// <summary>
        /// Returns a unit vector perpendicular to the direction. It sets two components to 1 and
        /// solves the dot product equal to 0 for the third. Each branch divides by a component that
        /// is nonzero there, because the zero vector is handled first. For example, (0,0,1) gives
        /// (1,1,0) normalized.
        /// </summary>
        private void GetPerpendicularVector(ref Vector3 directionNormalized, out Vector3 side)
        {
            if (directionNormalized == Vector3.zero)
            {
                side = Vector3.right;
                return;
            }
            float x = directionNormalized.x,
                  y = directionNormalized.y,
                  z = directionNormalized.z,
                  f;
            float fx = Mathf.Abs(x);
            float fy = Mathf.Abs(y);
            float fz = Mathf.Abs(z);
            if ((fx >= fy) && (fy >= fz))  //if x is the largest
            {
                y = z = 1f;
                x = (-(directionNormalized.y * y + directionNormalized.z * z)) / directionNormalized.x;
            }
            else if (fy >= fz)             //if y is the largest
            {
                x = z = 1f;
                y = (-(directionNormalized.x * x + directionNormalized.z * z)) / directionNormalized.y;
            }
            else                          //if z is the largest
            {
                x = y = 1f;
                z = (-(directionNormalized.x * x + directionNormalized.y * y)) / directionNormalized.z;
            }
            //now normalize the vector
            side = new Vector3(x, y, z).normalized;
        }

        public void OnGenerateBolt(Bolt bolt, BoltParameters p)
        {
            GenerateBolt(bolt, p.Start, p.End, p.Generations, p.Generations, p);
        }

        private void GenerateBolt(Bolt bolt, Vector3 start, Vector3 end, int generation, int totalGenerations, BoltParameters p)
        {
            BoltSegmentGroup group = bolt.AddGroup();
            group.Segments.Add(new BoltSegment(start, end));

            // With no generations left, the group stays a single segment, and its width and color
            // are not set here.
            if (generation < 1)
                return;

            // Squared share of the passes left; for example, 2 of 4 gives 0.25, so a quarter of
            // LineWidth and alpha 63 after the byte cast.
            float percent = (float)generation / (float)totalGenerations;
            percent *= percent;
            group.LineWidth = p.LineWidth * percent;
            group.Color = new Color32(255, 255, 255, (byte)(255f * percent));

            // The displacement is scaled by the original segment length and halved after each
            // pass.
            float chaos = (end - start).magnitude * p.ChaosFactor;
            Vector3 randomVec;
            while (generation-- > 0)
            {
                // The entries from the previous StartIndex up to the new one are the last pass;
                // their halves go after them. For example, 3 generations give passes of 1, 2, 4
                // and 8 segments, 15 entries in all, with StartIndex 7.
                int previousStartIndex = group.StartIndex;
                group.StartIndex = group.Segments.Count;
                for (int i = previousStartIndex; i < group.StartIndex; i++)
                {
                    start = group.Segments[i].Start;
                    end = group.Segments[i].End;

                    Vector3 midPoint = (start + end) * 0.5f;

                    // Offset the randomly generated mid point.
                    RandomVector(bolt, ref start, ref end, chaos, out randomVec);
                    midPoint += randomVec;

                    // Save the two new segments.
                    group.Segments.Add(new BoltSegment(start, midPoint));
                    group.Segments.Add(new BoltSegment(midPoint, end));

                    // Receives the already decremented count, so each fork gets fewer passes and a
                    // thinner, fainter line, and the recursion ends once the count reaches 0.
                    CreateFork(bolt, p, generation, totalGenerations, start, midPoint);
                }
                chaos *= 0.5f;
            }
        }

        public void CreateFork(Bolt bolt, BoltParameters p, int generation, int totalGenerations, Vector3 start, Vector3 midPoint)
        {
            // Fork.
            if (generation >= totalGenerations - p.ForkednessCalculated)
            {
                Vector3 forkVect = (midPoint - start) * p.ForkCurLen();
                Vector3 forkEnd = midPoint + forkVect;
                GenerateBolt(bolt, midPoint, forkEnd, generation, totalGenerations,p);
            }
        }

        public void RandomVector(Bolt bolt, ref Vector3 start, ref Vector3 end, float offsetAmount, out Vector3 result)
        {
            Vector3 directionNormalized = (end - start).normalized;

            // The cross product of the two positions is perpendicular to both of them, and so to
            // the segment between them. It is zero when they are collinear with the origin, which
            // is the case the fallback covers.
            Vector3 side = Vector3.Cross(start, end);
            if (side == Vector3.zero)
            {
                GetPerpendicularVector(ref directionNormalized, out side);
            }
            else
            {
                side.Normalize();
            }

            // The factor falls between 0.1 and 1.1 times offsetAmount, so some offset always
            // remains.
            float zigzagScale = (UnityEngine.Random.Range(0f, 1f) + 0.1f) * offsetAmount;

            float rotAngle = UnityEngine.Random.Range(0f, 1f) * 360f;
            // Spinning the perpendicular about the segment direction gives an offset at a random
            // angle, still at right angles to the segment.
            result = Quaternion.AngleAxis(rotAngle, directionNormalized) * side * zigzagScale;
        }
    }
}
