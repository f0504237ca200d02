/*
 * Builds one billboard quad per cloud particle and colors each corner with a weighted sum of two
 * lookups. One is a height-based vertical color; the other is a shading color from the corner's
 * direction off its shading group center compared with the sun direction. UpdateMesh reads a
 * half-open particle range from a CustomRendererArguments state object and writes four vertex, UV
 * and color slots per particle at indices 4i to 4i+3 of the shared arrays. It then sets the
 * supplied AutoResetEvent for the waiting caller. The capability properties mark vertical colors,
 * shading groups, tint and non-square particles as supported, matching that UpdateMesh reads both
 * lookups.
 */
using UnityEngine;

namespace Dalbedor.CloudSystem
{
  public abstract class CustomVerticalColorWithShadingGroupRenderer<C, PD, CD> : CustomCloudRenderer<C, PD, CD>
  where C : Cloud<C, PD, CD>
  where PD : ParticleData<C, PD, CD>
  where CD : CreatorData<C, PD, CD>
  {
    protected CustomVerticalColorWithShadingGroupRenderer()
    {
    }

    public override bool IsSupportedInCloudSystemFree
    {
      get { return false; }
    }

    public override bool SupportsNonSquaredParticles
    {
      get { return true; }
    }

    /// <summary>
    /// True because the blend below calls VerticalColorAt for every corner.
    /// </summary>
    public override bool SupportsVerticalColors
    {
      get { return true; }
    }

    /// <summary>
    /// True because the blend below also reads shadingGroups and the sun direction for every
    /// corner.
    /// </summary>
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
      // Any state that is not a CustomRendererArguments makes this cast throw. rightIndex is
      // exclusive, so equal bounds leave the arrays untouched.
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
        // A squared particle takes its height from size.x as well, so size (2, 5) gives half
        // extents 1 and 1, while the non-squared branch gives 1 and 2.5.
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
        // Rotating about Z by the negated angle sends (1,0,0) to (0,-1,0) when rotation is 90.
        // This spin is applied in the particle plane first, then the camera-space matrix follows.
        Matrix4x4 rotationMatrix = Matrix4x4.TRS(Vector3.zero, rotation, Vector3.one);
        xComponent = rotationMatrix.MultiplyVector(xComponent);
        yComponent = rotationMatrix.MultiplyVector(yComponent);

        // Apply rotation around the cloud to the particle
        xComponent = m_ParticleToCameraSpaceMatrix.MultiplyVector(xComponent);
        // MultiplyVector ignores translation, so the matrix only reorients the offsets and the
        // particle position is added untransformed.
        yComponent = m_ParticleToCameraSpaceMatrix.MultiplyVector(yComponent);

        // Create a quad out of the 4 corners around the center of the particle
        Vector3 positionLeftBottom = particle.position - xComponent + yComponent;
        Vector3 positionLeftTop = particle.position - xComponent - yComponent;
        Vector3 positionRightTop = particle.position + xComponent + yComponent;
        Vector3 positionRightBottom = particle.position + xComponent - yComponent;

        // Vertices
        int vertexIndex = i * 4;
        // Particle i writes slots 4i..4i+3, e.g. 20..23 for i = 5. All three arrays need at least
        // 4 * rightIndex entries, and calls on non-overlapping ranges stay in separate slots.
        m_Vertices[vertexIndex] = positionLeftBottom;
        m_Vertices[vertexIndex + 1] = positionLeftTop;
        m_Vertices[vertexIndex + 2] = positionRightTop;
        m_Vertices[vertexIndex + 3] = positionRightBottom;

        // UV
        m_UVs[vertexIndex] = m_UVLookupTable[particle.uvIndex, 0];
        // The four UVs come from row particle.uvIndex in vertex slot order, so uvIndex must be
        // within the table's rows.
        m_UVs[vertexIndex + 1] = m_UVLookupTable[particle.uvIndex, 1];
        m_UVs[vertexIndex + 2] = m_UVLookupTable[particle.uvIndex, 2];
        m_UVs[vertexIndex + 3] = m_UVLookupTable[particle.uvIndex, 3];

        // Color
        float volumeFactorVertexColorLookupValueLeftBottom = m_CloudRendererData.HeightToVerticalFactor(positionLeftBottom.y);
        // The vertical lookup depends only on each corner's final y, so corners at different
        // heights within one quad get different factors.
        float volumeFactorVertexColorLookupValueLeftTop = m_CloudRendererData.HeightToVerticalFactor(positionLeftTop.y);
        float volumeFactorVertexColorLookupValueRightTop = m_CloudRendererData.HeightToVerticalFactor(positionRightTop.y);
        float volumeFactorVertexColorLookupValueRightBottom = m_CloudRendererData.HeightToVerticalFactor(positionRightBottom.y);

        // particle.shadingGroupIndex has to be a valid index into shadingGroups; the corner
        // directions are taken from that group's scaledCenter.
        CS_ShadingGroup shadingGroup = m_CloudRendererData.shadingGroups[particle.shadingGroupIndex];

        Vector3 scaledShadingGroupCenter = shadingGroup.scaledCenter;
        // Only direction survives normalization, so the dot with a unit sun vector ranges from -1
        // (corner opposite the sun from the center) to 1 (corner along it). A corner sitting on
        // the center normalizes to the zero vector and gives 0.
        Vector3 positionLeftBottomNormalized = (positionLeftBottom - scaledShadingGroupCenter).normalized;
        Vector3 positionLeftTopNormalized = (positionLeftTop - scaledShadingGroupCenter).normalized;
        Vector3 positionRightTopNormalized = (positionRightTop - scaledShadingGroupCenter).normalized;
        Vector3 positionRightBottomNormalized = (positionRightBottom - scaledShadingGroupCenter).normalized;
        float volumeHightVertexColorLookupValueLeftBottom = Vector3.Dot(m_NormalizedSunDirection, positionLeftBottomNormalized);
        float volumeHightVertexColorLookupValueLeftTop = Vector3.Dot(m_NormalizedSunDirection, positionLeftTopNormalized);
        float volumeHightVertexColorLookupValueRightTop = Vector3.Dot(m_NormalizedSunDirection, positionRightTopNormalized);
        float volumeHightVertexColorLookupValueRightBottom = Vector3.Dot(m_NormalizedSunDirection, positionRightBottomNormalized);

        // These shading colors are computed for all four corners before blending, so each corner
        // combines its own vertical and shading lookups.
        Color volumeHightVertexColorLeftBottom = m_CloudRendererData.ShadingColorAt(volumeHightVertexColorLookupValueLeftBottom);
        Color volumeHightVertexColorLeftTop = m_CloudRendererData.ShadingColorAt(volumeHightVertexColorLookupValueLeftTop);
        Color volumeHightVertexColorRightTop = m_CloudRendererData.ShadingColorAt(volumeHightVertexColorLookupValueRightTop);
        Color volumeHightVertexColorRightBottom = m_CloudRendererData.ShadingColorAt(volumeHightVertexColorLookupValueRightBottom);

        // Each corner color is VerticalShadingInfluence times the vertical color plus
        // ShadingGroupInfluence times the shading color, with Color scaling every channel
        // including alpha. With influences 0.5 and 0.5, vertical (1,1,1,1) and shading (0,0,0,1)
        // give (0.5,0.5,0.5,1). Nothing here requires the two weights to sum to 1 or clamps the
        // result.
        Color colorLeftBottom = m_CloudRendererData.VerticalShadingInfluence * m_CloudRendererData.VerticalColorAt(volumeFactorVertexColorLookupValueLeftBottom) +
                                m_CloudRendererData.ShadingGroupInfluence * volumeHightVertexColorLeftBottom;
        Color colorLeftTop = m_CloudRendererData.VerticalShadingInfluence * m_CloudRendererData.VerticalColorAt(volumeFactorVertexColorLookupValueLeftTop) +
                                m_CloudRendererData.ShadingGroupInfluence * volumeHightVertexColorLeftTop;
        Color colorRightTop = m_CloudRendererData.VerticalShadingInfluence * m_CloudRendererData.VerticalColorAt(volumeFactorVertexColorLookupValueRightTop) +
                                m_CloudRendererData.ShadingGroupInfluence * volumeHightVertexColorRightTop;
        Color colorRightBottom = m_CloudRendererData.VerticalShadingInfluence * m_CloudRendererData.VerticalColorAt(volumeFactorVertexColorLookupValueRightBottom) +
                                m_CloudRendererData.ShadingGroupInfluence * volumeHightVertexColorRightBottom;

        // Alpha is then scaled by the core or non-core factor after blending, so the blended alpha
        // 1.0 with factor 0.4 gives 0.4.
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

        // The tint, and the particle color when useParticleColor is set, multiply each channel of
        // the blended color, alpha included.
        Color tintedParticleColor = m_CloudRendererData.Tint;
        if (useParticleColor)
          tintedParticleColor *= particle.particleColor;

        m_VertexColors[vertexIndex] = tintedParticleColor * colorLeftBottom;
        m_VertexColors[vertexIndex + 1] = tintedParticleColor * colorLeftTop;
        m_VertexColors[vertexIndex + 2] = tintedParticleColor * colorRightTop;
        m_VertexColors[vertexIndex + 3] = tintedParticleColor * colorRightBottom;
      }

      // Set only after the whole range is written, so any thread waiting on this event sees
      // finished vertices, UVs and colors for these particles.
      autoResetEvent.Set();
    }
  }
}
