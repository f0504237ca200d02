using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CALTATRA {
    /// <summary>
    /// The graphics of a canvas that take raycasts (raycastTarget set), for raycasters that skip
    /// the others. The list returned is reused by the next call.
    /// </summary>
    public static class RaycastTargetRegistry {

        private static readonly List<Graphic> sResult = new List<Graphic>();

        public static IList<Graphic> GetGraphicsForCanvas(Canvas canvas) {
            sResult.Clear();
            foreach (Graphic g in GraphicRegistry.GetGraphicsForCanvas(canvas))
                if (g != null && g.raycastTarget) sResult.Add(g);
            return sResult;
        }
    }
}
