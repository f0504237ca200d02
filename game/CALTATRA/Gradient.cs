/*
 * Recolors a UI mesh in two passes over its vertices: the first finds the lowest and highest y,
 * and the second turns each vertex's y into a blend factor and multiplies its color by that blend.
 * SetGradientColor marks the graphic's vertices dirty so the mesh is rebuilt and ModifyMesh runs
 * again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CALTATRA {
    /// <summary>
    /// Tints a graphic's mesh from topColor at its highest vertex to bottomColor at its lowest,
    /// multiplied with the vertex colors.
    /// </summary>
    public class Gradient : BaseMeshEffect {

        public Color topColor = Color.white;
        public Color bottomColor = Color.white;

        private readonly List<UIVertex> mVerts = new List<UIVertex>();

        public void SetGradientColor(Color top, Color bottom) {
            topColor = top;
            bottomColor = bottom;
            if (graphic != null) graphic.SetVerticesDirty();
        }

        public override void ModifyMesh(VertexHelper vh) {
            if (!IsActive() || vh.currentVertCount == 0) return;
            float min = float.MaxValue, max = float.MinValue;
            UIVertex v = new UIVertex();
            for (int i = 0; i < vh.currentVertCount; i++) {
                vh.PopulateUIVertex(ref v, i);
                min = Mathf.Min(min, v.position.y);
                max = Mathf.Max(max, v.position.y);
            }
            float height = max - min;
            for (int i = 0; i < vh.currentVertCount; i++) {
                vh.PopulateUIVertex(ref v, i);
                // A flat mesh (height 0) takes t = 1, which is all topColor; with y running from
                // -50 to 50, a vertex at y 0 gets t = 0.5.
                float t = height > 0f ? (v.position.y - min) / height : 1f;
                v.color = (Color32)((Color)v.color * Color.Lerp(bottomColor, topColor, t));
                vh.SetUIVertex(v, i);
            }
        }
    }
}
