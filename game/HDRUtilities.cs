/*
 * Caches which render texture formats the device supports, derives a colour-balance vector from a
 * temperature value, and supplies a shared one-triangle fullscreen mesh. MobileToneMapping uses
 * all three to pick its LUT format, feed its baker and draw the bake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class HDRUtilities
{
  private static Dictionary<int, bool> s_SupportedRenderTextureFormats;
  private static Mesh s_FullscreenTriangle;

  /// <summary>
  /// Probes every non-negative format value once at type initialisation; negative enum values are
  /// skipped.
  /// </summary>
  static HDRUtilities()
  {
    s_SupportedRenderTextureFormats = new Dictionary<int, bool>();
    foreach (object obj in Enum.GetValues(typeof (RenderTextureFormat)))
    {
      int formatValue = (int) obj;
      if (formatValue >= 0)
      {
        bool supported = SystemInfo.SupportsRenderTextureFormat((RenderTextureFormat) obj);
        s_SupportedRenderTextureFormats.Add(formatValue, supported);
      }
    }
  }

  /// <summary>
  /// Formats missing from the table report false, because TryGetValue leaves the out value at its
  /// default.
  /// </summary>
  internal static bool IsSupported(this RenderTextureFormat format)
  {
    bool supported;
    s_SupportedRenderTextureFormats.TryGetValue((int) format, out supported);
    return supported;
  }

  /// <summary>
  /// Temperature is scaled by 1/60 and shifts x, with a larger step for negative values: 60 gives x
  /// = 0.26271, 0 gives 0.31271, and −60 gives 0.41271. y follows from x, and the result is a fixed
  /// reference vector divided component-wise by that point's LMS value.
  /// </summary>
  public static Vector3 ComputeColorBalance(float temperature)
  {
    float t = temperature / 60f;
    float x = 0.31271f - t * (t < 0f ? 0.1f : 0.05f);
    float y = StandardIlluminantY(x);
    Vector3 reference = new Vector3(0.949237f, 1.03542f, 1.08728f);
    Vector3 lms = CIExyToLMS(x, y);
    return new Vector3(reference.x / lms.x, reference.y / lms.y, reference.z / lms.z);
  }

  public static float StandardIlluminantY(float x)
  {
    return 2.87f * x - 3f * x * x - 0.27509508f;
  }

  /// <summary>
  /// Takes Y as 1, derives X and Z from the chromaticity, then applies a 3×3 matrix; a y of 0
  /// divides by zero.
  /// </summary>
  public static Vector3 CIExyToLMS(float x, float y)
  {
    float Y = 1f;
    float X = Y * x / y;
    float Z = Y * (1f - x - y) / y;
    float L = 0.7328f * X + 0.4296f * Y - 0.1624f * Z;
    float M = -0.7036f * X + 1.6975f * Y + 0.0061f * Z;
    float S = 0.003f * X + 0.0136f * Y + 0.9834f * Z;
    return new Vector3(L, M, S);
  }

  /// <summary>
  /// Built once and cached. The vertices (−1,−1), (−1,3) and (3,−1) form a triangle covering the
  /// whole −1..1 square, so a single triangle fills the screen. UploadMeshData(false) keeps the
  /// mesh readable on the CPU.
  /// </summary>
  public static Mesh fullscreenTriangle
  {
    get
    {
      if (s_FullscreenTriangle != null)
        return s_FullscreenTriangle;
      Mesh mesh = new Mesh();
      mesh.name = "Fullscreen Triangle";
      s_FullscreenTriangle = mesh;
      List<Vector3> vertices = new List<Vector3>();
      vertices.Add(new Vector3(-1f, -1f, 0.0f));
      vertices.Add(new Vector3(-1f, 3f, 0.0f));
      vertices.Add(new Vector3(3f, -1f, 0.0f));
      s_FullscreenTriangle.SetVertices(vertices);
      s_FullscreenTriangle.SetIndices(new int[3]{ 0, 1, 2 }, MeshTopology.Triangles, 0, false);
      s_FullscreenTriangle.UploadMeshData(false);
      return s_FullscreenTriangle;
    }
  }
}
