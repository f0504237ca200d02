/*
 * Holds the largest shake offset per axis as two non-negative floats, which Unity serializes
 * through the private fields.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [Serializable]
    public class FUIShakeParam
    {
        [SerializeField]
        private float _x;
        [SerializeField]
        private float _y;
        public float X
        {
            get { return _x; }
            set{
                // Values of zero or below become 0; for example, -3 stores 0 and 4 stores 4. Both
                // constructors assign through these setters, so they clamp too.
                if (value > 0)
                    _x = value;
                else
                    _x = 0;
            }
        }
        public float Y
        {
            get { return _y; }
            set
            {
                if (value > 0)
                    _y = value;
                else
                    _y = 0;
            }
        }

        public FUIShakeParam():this(0,0)
        {
        }

        public FUIShakeParam(float x,float y)
        {
            X = x;
            Y = y;
        }
    }
}
