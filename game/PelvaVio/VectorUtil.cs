/*
 * Converts float arrays and comma-separated strings to vectors and rotates directions by Euler
 * angles. GetRotateDir reuses one static matrix that each call overwrites.
 */
namespace PelvaVio
{
    using System;
    using UnityEngine;

    public class VectorUtil
    {
        /// <summary>
        /// Reused by GetRotateDir to avoid building a matrix per call.
        /// </summary>
        private static Matrix4x4 mat = new Matrix4x4();

        public static Vector3 ArrayToV3(float[] poses)
        {
            if (poses.Length >= 3)
            {
                return new Vector3(poses[0], poses[1], poses[2]);
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Rotates src by Euler angles in degrees and normalizes it: (0, 90, 0) turns (0, 0, 1)
        /// into (1, 0, 0). A zero src stays zero.
        /// </summary>
        public static Vector3 GetRotateDir(float x, float y, float z, Vector3 src)
        {
            mat.SetTRS(Vector3.zero, Quaternion.Euler(x, y, z), Vector3.one);
            Vector3 dir = mat.MultiplyVector(src);
            dir.Normalize();
            return dir;
        }

        /// <summary>
        /// Needs exactly three comma-separated parts: "1,2,3" gives (1, 2, 3), while "1,2" gives
        /// zero. float.Parse uses the current culture and throws on non-numeric parts.
        /// </summary>
        public static Vector3 StringToVector3(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return Vector3.zero;
            }
            string[] strArray = str.Split(new char[] { ',' });
            if (strArray.Length != 3)
            {
                return Vector3.zero;
            }
            float x = float.Parse(strArray[0]);
            float y = float.Parse(strArray[1]);
            float z = float.Parse(strArray[2]);
            return new Vector3(x, y, z);
        }

        public static Vector2 StringToVector2(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                // Vector3.zero converts implicitly to Vector2.zero here.
                return Vector3.zero;
            }
            string[] strArray = str.Split(new char[] { ',' });
            if (strArray.Length != 2)
            {
                return Vector3.zero;
            }
            float x = float.Parse(strArray[0]);
            float y = float.Parse(strArray[1]);
            return new Vector2(x, y);
        }
    }
}
