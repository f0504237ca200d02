/*
 * Per-vertex record holding a position, four UV channels and a color.
 */
using UnityEngine;

namespace CloudXSystem
{
    public struct VertData{
    public Vector3 position;
    public Vector2 uv;
    public Vector2 uv2;
    public Vector2 uv3;
    public Vector2 uv4;
    public Color color;
}
}
