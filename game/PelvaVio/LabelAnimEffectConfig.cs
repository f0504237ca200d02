/*
 * Holds a label animation's settings and converts them into the values a tween uses.
 * LabelAnimEffectConfigData carries the raw numbers and an optional curve string;
 * LabelAnimEffectConfig takes one in its constructor, builds start and end vectors, and turns the
 * curve string into a list of keyframes. With no curve string, the list keeps a default curve from
 * (0,0) to (1,1).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace PelvaVio
{
    public class LabelAnimEffectConfigData
    {
        public int nType;
        public float fFromX;
        public float fFromY;
        public float fToX;
        public float fToY;
        public float fDuration;
        public float fDelay;
        public string strCurve;

        public LabelAnimEffectConfigData()
        {

        }

        /// <summary>
        /// Leaves strCurve untouched, so the curve is set separately through SetCurve.
        /// </summary>
        public void SetData(int nType, float fFromX, float fFromY, float fToX, float fToY, float fDuration, float fDelay)
        {
            this.nType = nType;
            this.fFromX = fFromX;
            this.fFromY = fFromY;
            this.fToX = fToX;
            this.fToY = fToY;
            this.fDuration = fDuration;
            this.fDelay = fDelay;
        }

        public void SetCurve(string strCurve)
        {
            this.strCurve = strCurve;
        }


        public static LabelAnimEffectConfigData Create()
        {
            return new LabelAnimEffectConfigData();
        }
    }

    public class LabelAnimEffectConfig
    {
        public Vector3 vFrom;
        public Vector3 vTo;
        public float fDuration;
        public float fDelay;
        public List<Keyframe> listCurve = new List<Keyframe>();

        public LabelAnimEffectConfig(LabelAnimEffectConfigData data)
        {
            // Only x and y come from the data, and z is fixed at 1 for both vectors.
            vFrom = new Vector3(data.fFromX, data.fFromY, 1);
            vTo = new Vector3(data.fToX, data.fToY, 1);
            fDuration = data.fDuration;
            fDelay = data.fDelay;

            // Default curve, used as is when strCurve is null or empty.
            listCurve.Add(new Keyframe(0, 0, 0, 1));
            listCurve.Add(new Keyframe(1, 1, 1,0));
            initCurve(data.strCurve);
        }

        void initCurve(string strCurve)
        {
            if (string.IsNullOrEmpty(strCurve))
            {
                return;
            }
            string[] segments = strCurve.Split('|');
            if(segments.Length > 0)
            {
                // A given string replaces the default, so if no segment has at least four parts
                // the list ends up empty.
                listCurve.Clear();
                for(int i=0;i<segments.Length;i++)
                {
                    // Segments are separated by '|', each holding time, value, in tangent and out
                    // tangent, e.g. "0,0,0,2|1,1,0,0" gives two keyframes.
                    string[] parts = segments[i].Split(',');
                    // Shorter segments are skipped, and parts after the fourth are ignored.
                    if (parts.Length>3)
                    {
                        Keyframe light = new Keyframe();
                        // Parsing uses the invariant culture, so '.' is the decimal mark, and a
                        // part that is not a number throws.
                        light.time = float.Parse( parts[0], CultureInfo.InvariantCulture);
                        light.value = float.Parse(parts[1], CultureInfo.InvariantCulture);
                        light.inTangent = float.Parse(parts[2], CultureInfo.InvariantCulture);
                        light.outTangent = float.Parse(parts[3], CultureInfo.InvariantCulture);
                        listCurve.Add(light);
                    }
                }
            }
        }

    }

}
