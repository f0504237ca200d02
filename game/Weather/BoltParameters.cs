/*
 * Holds the tuning values for one lightning bolt. Bolt reads the material, widths, glow,
 * intensity, LifeTime and GrowthMultiplier when it renders its segment groups, and uses Start and
 * End both to lay out the mesh and as the reference line when fitting requested endpoints.
 */
namespace Weather
{
    using UnityEngine;

    public class BoltParameters
    {
        public Material mat;
        public float LineIntensity = 1;
        /// <summary>
        /// Fixed 20-unit vertical line that every bolt mesh is built along before being
        /// transformed.
        /// </summary>
        private Vector3 start = new Vector3(0f, 10f, 0f);
        /// <summary>
        /// Must differ from start, since Bolt divides by their distance when scaling.
        /// </summary>
        private Vector3 end = new Vector3(0f, -10f, 0f);
        public float LineWidth = 0.50f;
        public float GlowIntensity = 1f;
        public float ChaosFactor = 0.2f;
        public float Forkedness = 0.7f;
        public float ForkMinLen = 0.6f;
        public float ForkMaxLen = 1f;
        public float GlowWidthMultiplier = 3f;
        public int Generations = 5;
        /// <summary>
        /// Bolt copies this into every segment group as both LifeTime and PeakEnd.
        /// </summary>
        public float LifeTime = 0.5f;
        /// <summary>
        /// Bolt tapers to this fraction of half LineWidth, so 0.25 down to 0.0625.
        /// </summary>
        public float EndWidthMultiplier = 0.25f;
        private float growthMultiplier = 0.3f;

        public float ForkCurLen()
        {
            // A fresh random length on each call, so forks differ in size.
            return Random.Range(ForkMinLen, ForkMaxLen);
        }

        public int ForkednessCalculated
        {
            // Rounded up: 0.7 × 5 = 3.5 gives 4 forking passes.
            get { return (int)Mathf.Ceil(Forkedness * Generations); }
        }

        public float GrowthMultiplier
        {
            get { return growthMultiplier; }
            // Kept in 0–0.999, so it never reaches 1.
            set { growthMultiplier = Mathf.Clamp(value, 0f, 0.999f); }
        }

        public Vector3 Start
        {
            get { return start; }
        }

        public Vector3 End
        {
            get { return end; }
        }
    }
}
