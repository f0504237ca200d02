/*
 * Binds the generic shading-group renderer to CS_Cloud, CS_ParticleData and CS_CreatorData, adding
 * nothing.
 */
using UnityEngine;

namespace Dalbedor.CloudSystem
{
  public abstract class CustomShadingGroupRenderer<C, PD, CD> : CustomCloudRenderer<C, PD, CD>
  where C : Cloud<C, PD, CD>
  where PD : ParticleData<C, PD, CD>
  where CD : CreatorData<C, PD, CD>
  {
    protected CustomShadingGroupRenderer()
    {
    }

    public override bool IsSupportedInCloudSystemFree
    {
      get { return false; }
    }

    /// <summary>
    /// True because the non-squared branch below takes the quad height from size.y.
    /// </summary>
    public override bool SupportsNonSquaredParticles
    {
      get { return true; }
    }

    /// <summary>
    /// False because this UpdateMesh never calls VerticalColorAt; corner colors come only from the
    /// shading lookup.
    /// </summary>
    public override bool SupportsVerticalColors
    {
      get { return false; }
    }

    public override bool SupportsShadingGroups
    {
      get { return true; }
    }

    public override bool SupportsTint
    {
      get { return true; }
    }

    protected override void UpdateMesh(object a_State)
    {
      // The cast throws InvalidCastException for any other state type. The range is half-open:
      // rightIndex itself is not processed, and leftIndex == rightIndex writes nothing.
      CustomRendererArguments rendererArguments = (CustomRendererArguments)a_State;
      int leftIndex = rendererArguments.leftIndex;
      int rightIndex = rendererArguments.rightIndex;
      System.Threading.AutoResetEvent autoResetEvent = rendererArguments.autoResetEvent;
      for (int i = leftIndex; i < rightIndex; i++)
      {
        // Cache the current particle for faster access
        CloudParticle particle = m_Particles[i];

        // Get some default half size vectors
        Vector3 xComponent, yComponent;
        // Squared particles use size.x for both half extents and ignore size.y. For example, size
        // (2, 5) gives half extents 1 and 1 here, but 1 and 2.5 in the other branch.
        if (particle.isSquared)
        {
          float halfWidth = particle.size.x * 0.5f;
          xComponent = new Vector3(halfWidth, 0, 0);
          yComponent = new Vector3(0, halfWidth, 0);
        }
        else
        {
          float halfWidth = particle.size.x * 0.5f;
          float halfHeight = particle.size.y * 0.5f;
          xComponent = new Vector3(halfWidth, 0, 0);
          yComponent = new Vector3(0, halfHeight, 0);
        }

        // Apply rotation to the size vectors
        Quaternion rotation = Quaternion.Euler(0f, 0f, -particle.rotation);
        // The rotation is about Z by the negated angle, so with rotation 90 the offset (1,0,0)
        // becomes (0,-1,0). This spin happens in the particle's own plane before the camera-space
        // matrix is applied.
        Matrix4x4 rotationMatrix = Matrix4x4.TRS(Vector3.zero, rotation, Vector3.one);
        xComponent = rotationMatrix.MultiplyVector(xComponent);
        yComponent = rotationMatrix.MultiplyVector(yComponent);

        // Apply rotation around the cloud to the particle
        xComponent = m_ParticleToCameraSpaceMatrix.MultiplyVector(xComponent);
        // MultiplyVector ignores the matrix translation, so only the offsets pass through
        // m_ParticleToCameraSpaceMatrix; particle.position is added afterwards unchanged.
        yComponent = m_ParticleToCameraSpaceMatrix.MultiplyVector(yComponent);

        // Create a quad out of the 4 corners around the center of the particle
        Vector3 positionLeftBottom = particle.position - xComponent + yComponent;
        Vector3 positionLeftTop = particle.position - xComponent - yComponent;
        Vector3 positionRightTop = particle.position + xComponent + yComponent;
        Vector3 positionRightBottom = particle.position + xComponent - yComponent;

        // Vertices
        int vertexIndex = i * 4;
        // Particle i owns slots 4i..4i+3 (i = 5 gives 20..23). The arrays must therefore hold at
        // least 4 * rightIndex entries, and calls over non-overlapping ranges write different
        // slots.
        m_Vertices[vertexIndex] = positionLeftBottom;
        m_Vertices[vertexIndex + 1] = positionLeftTop;
        m_Vertices[vertexIndex + 2] = positionRightTop;
        m_Vertices[vertexIndex + 3] = positionRightBottom;

        // UV
        m_UVs[vertexIndex] = m_UVLookupTable[particle.uvIndex, 0];
        // Row particle.uvIndex of the table holds the four corner UVs, in the same slot order as
        // the vertices; uvIndex must be a valid row.
        m_UVs[vertexIndex + 1] = m_UVLookupTable[particle.uvIndex, 1];
        m_UVs[vertexIndex + 2] = m_UVLookupTable[particle.uvIndex, 2];
        m_UVs[vertexIndex + 3] = m_UVLookupTable[particle.uvIndex, 3];

        // Color
        CS_ShadingGroup shadingGroup = m_CloudRendererData.shadingGroups[particle.shadingGroupIndex];

        // shadingGroupIndex must be a valid index into shadingGroups, and each corner is measured
        // from that group's scaledCenter, not from the particle center.
        Vector3 scaledShadingGroupCenter = shadingGroup.scaledCenter;
        // Normalizing keeps only direction, so group size does not matter. With a unit sun vector
        // the dot lies in [-1, 1]: 1 for a corner straight along the sun direction from the
        // center, -1 straight opposite. A corner exactly at the center normalizes to zero and
        // gives 0.
        Vector3 positionLeftBottomNormalized = (positionLeftBottom - scaledShadingGroupCenter).normalized;
        Vector3 positionLeftTopNormalized = (positionLeftTop - scaledShadingGroupCenter).normalized;
        Vector3 positionRightTopNormalized = (positionRightTop - scaledShadingGroupCenter).normalized;
        Vector3 positionRightBottomNormalized = (positionRightBottom - scaledShadingGroupCenter).normalized;
        float volumeHightVertexColorLookupValueLeftBottom = Vector3.Dot(m_NormalizedSunDirection, positionLeftBottomNormalized);
        float volumeHightVertexColorLookupValueLeftTop = Vector3.Dot(m_NormalizedSunDirection, positionLeftTopNormalized);
        float volumeHightVertexColorLookupValueRightTop = Vector3.Dot(m_NormalizedSunDirection, positionRightTopNormalized);
        float volumeHightVertexColorLookupValueRightBottom = Vector3.Dot(m_NormalizedSunDirection, positionRightBottomNormalized);

        // ShadingColorAt maps each dot value to a color, so the four corners of one quad can get
        // different shades.
        Color colorLeftBottom = m_CloudRendererData.ShadingColorAt(volumeHightVertexColorLookupValueLeftBottom);
        Color colorLeftTop = m_CloudRendererData.ShadingColorAt(volumeHightVertexColorLookupValueLeftTop);
        Color colorRightTop = m_CloudRendererData.ShadingColorAt(volumeHightVertexColorLookupValueRightTop);
        Color colorRightBottom = m_CloudRendererData.ShadingColorAt(volumeHightVertexColorLookupValueRightBottom);

        // Only alpha is scaled, by CoreParticleTransparency for core particles and
        // NonCoreParticleTransparency otherwise. For example, alpha 0.8 with factor 0.5 becomes
        // 0.4.
        if (particle.isCoreParticle)
        {
          colorLeftBottom.a *= m_CloudRendererData.CoreParticleTransparency;
          colorLeftTop.a *= m_CloudRendererData.CoreParticleTransparency;
          colorRightTop.a *= m_CloudRendererData.CoreParticleTransparency;
          colorRightBottom.a *= m_CloudRendererData.CoreParticleTransparency;
        }
        else
        {
          colorLeftBottom.a *= m_CloudRendererData.NonCoreParticleTransparency;
          colorLeftTop.a *= m_CloudRendererData.NonCoreParticleTransparency;
          colorRightTop.a *= m_CloudRendererData.NonCoreParticleTransparency;
          colorRightBottom.a *= m_CloudRendererData.NonCoreParticleTransparency;
        }

        // Unity Color multiplication works per component, alpha included. So the tint, and the
        // particle color when useParticleColor is set, scale both RGB and the alpha set above.
        Color tintedParticleColor = m_CloudRendererData.Tint;
        if (useParticleColor)
          tintedParticleColor *= particle.particleColor;

        m_VertexColors[vertexIndex] = tintedParticleColor * colorLeftBottom;
        m_VertexColors[vertexIndex + 1] = tintedParticleColor * colorLeftTop;
        m_VertexColors[vertexIndex + 2] = tintedParticleColor * colorRightTop;
        m_VertexColors[vertexIndex + 3] = tintedParticleColor * colorRightBottom;
      }

      // This is set only after every particle in the range is written, so a thread waiting on this
      // event sees the complete range.
      autoResetEvent.Set();
    }
  }
}
