using System.Globalization;
using UnityEngine;

namespace MUEngine
{
    /// <summary>
    /// Number helpers of the engine.
    /// </summary>
    public static class MathUtil
    {
        /// <summary>
        /// The colour of a hex string "RRGGBB" or "RRGGBBAA" (a leading '#' is allowed); alpha is 1
        /// when it is not given.
        /// </summary>
        public static Color HexToColor(this string hex)
        {
            string s = hex.TrimStart('#');
            uint v = uint.Parse(s, NumberStyles.HexNumber);
            if (s.Length <= 6)
                v = (v << 8) | 0xff;
            return new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
        }
    }
}

// The engine's maths namespace: the story files import it, and take nothing from it that the build uses.
// (Inside namespace MUEngine, Math therefore names this namespace: use System.Math there.)
namespace MUEngine.Math { }
