/*
 * Holds one obstacle's placement data as plain settable properties and combines them into the
 * Vector3 and Quaternion values that ObstacleItem applies to its actor. A new config has an empty
 * resource name, a scale of 1 on every axis, and zero for every other number and flag.
 */
using UnityEngine;

namespace PelvaVio
{
    public class ObstacleConfig
    {
        public ObstacleConfig()
        {
            ResourceName = string.Empty;
            var f = 1f;
            ScaleZ = f;
            ScaleX = ScaleY = ScaleZ;
        }

        public int SN { get; set; }

        public int SceneSN { get; set; }

        public int Flag { get; set; }

        public bool HideWhenOpen { get; set; }

        public string ResourceName { get; set; }


        internal Vector3 Position
        {
            get { return new Vector3(PositionX, PositionY, PositionZ); }
        }
        public float PositionX { get; set; }
        public float PositionY { get; set; }
        public float PositionZ { get; set; }

        internal Quaternion Rotation
        {
            // The rotation components are Euler angles in degrees, which Unity applies around Z,
            // then X, then Y.
            get { return Quaternion.Euler(new Vector3(RotationX, RotationY, RotationZ)); }
        }
        public float RotationX { get; set; }
        public float RotationY { get; set; }
        public float RotationZ { get; set; }

        internal Vector3 Scale
        {
            get { return new Vector3(ScaleX, ScaleY, ScaleZ); }
        }
        public float ScaleX { get; set; }
        public float ScaleY { get; set; }
        public float ScaleZ { get; set; }


        public static ObstacleConfig CreateDefault()
        {
            return new ObstacleConfig();
        }
    }
}
