using UnityEngine;

namespace CloudXSystem
{
    /// <summary>
    /// A colour stop of the height gradient (factor 0 at the bottom, 1 at the top). At equal
    /// factors a permanent stop at 0 sorts first and one at 1 last.
    /// </summary>
    [System.Serializable]
    public class CloudX_VerticalColor : System.IComparable<CloudX_VerticalColor>
    {
        public bool isPermanent = false;
        public float verticalFactor = 0.0f;
        public Color color = Color.white;

        public int CompareTo(CloudX_VerticalColor a_Other)
        {
            int result = this.verticalFactor.CompareTo(a_Other.verticalFactor);
            if (result == 0 && this.isPermanent != a_Other.isPermanent)
            {
                if (this.verticalFactor == 0.0f)
                    result = this.isPermanent ? -1 : +1;
                else if (this.verticalFactor == 1.0f)
                    result = this.isPermanent ? +1 : -1;
            }
            return result;
        }
    }

    /// <summary>
    /// A colour stop of the sun shading (factor -1 to 1). At equal factors a permanent stop at -1
    /// sorts first and one at +1 last.
    /// </summary>
    [System.Serializable]
    public class CloudX_ShadingColor : System.IComparable<CloudX_ShadingColor>
    {
        public bool isPermanent = false;
        public float shadingFactor = -1.0f;
        public Color color = Color.white;

        public int CompareTo(CloudX_ShadingColor a_Other)
        {
            int result = this.shadingFactor.CompareTo(a_Other.shadingFactor);
            if (result == 0 && this.isPermanent != a_Other.isPermanent)
            {
                if (this.shadingFactor == -1.0f)
                    result = this.isPermanent ? -1 : +1;
                else if (this.shadingFactor == +1.0f)
                    result = this.isPermanent ? +1 : -1;
            }
            return result;
        }
    }
}
