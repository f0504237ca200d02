/*
 * Builds one billboard quad per cloud particle and colors each corner by its height, using the
 * vertical color lookup in the renderer data. UpdateMesh takes a half-open particle range from a
 * CustomRendererArguments state object. It fills four vertex, UV and color slots per particle at
 * indices 4i to 4i+3 of the shared arrays. It then sets the supplied AutoResetEvent so a waiting
 * caller knows that range is finished. The capability properties mark vertical colors, tint and
 * non-square particles as supported and shading groups as not, in line with UpdateMesh never
 * reading a shading group.
 */
using UnityEngine;

namespace Dalbedor.CloudSystem
{
  public abstract class CustomVerticalColorRenderer<C, PD, CD> : CustomCloudRenderer<C, PD, CD>
  where C : Cloud<C, PD, CD>
  where PD : ParticleData<C, PD, CD>
  where CD : CreatorData<C, PD, CD>
  {
    protected CustomVerticalColorRenderer()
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
    /// True because each corner's base color comes from VerticalColorAt.
    /// </summary>
    public override bool SupportsVerticalColors
    {
      get { return true; }
    }

    /// <summary>
    /// False because this UpdateMesh never reads shadingGroups or the sun direction.
    /// </summary>
    public override bool SupportsShadingGroups
    {
      get { return false; }
    }

    public override bool SupportsTint
    {
      get { return true; }
    }

    protected override void UpdateMesh(object a_State)
    {
      // Casting to any other state type throws. The loop covers leftIndex up to but not including
      // rightIndex, so equal bounds write nothing.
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
        // The squared branch reuses size.x for height: size (2, 5) yields half extents 1 and 1
        // here, versus 1 and 2.5 below.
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
        // Euler with the negated angle turns the offset (1,0,0) into (0,-1,0) for rotation 90. The
        // in-plane spin comes before the camera-space transform.
        Matrix4x4 rotationMatrix = Matrix4x4.TRS(Vector3.zero, rotation, Vector3.one);
        xComponent = rotationMatrix.MultiplyVector(xComponent);
        yComponent = rotationMatrix.MultiplyVector(yComponent);

        // Apply rotation around the cloud to the particle
        xComponent = m_ParticleToCameraSpaceMatrix.MultiplyVector(xComponent);
        // MultiplyVector drops translation, so only the offsets are transformed and
        // particle.position is added unchanged afterwards.
        yComponent = m_ParticleToCameraSpaceMatrix.MultiplyVector(yComponent);

        // Create a quad out of the 4 corners around the center of the particle
        Vector3 positionLeftBottom = particle.position - xComponent + yComponent;
        Vector3 positionLeftTop = particle.position - xComponent - yComponent;
        Vector3 positionRightTop = particle.position + xComponent + yComponent;
        Vector3 positionRightBottom = particle.position + xComponent - yComponent;

        // Vertices
        int vertexIndex = i * 4;
        // Slots 4i..4i+3 belong to particle i. The arrays need at least 4 * rightIndex entries,
        // and non-overlapping ranges never share a slot.
        m_Vertices[vertexIndex] = positionLeftBottom;
        m_Vertices[vertexIndex + 1] = positionLeftTop;
        m_Vertices[vertexIndex + 2] = positionRightTop;
        m_Vertices[vertexIndex + 3] = positionRightBottom;

        // UV
        m_UVs[vertexIndex] = m_UVLookupTable[particle.uvIndex, 0];
        // Row particle.uvIndex gives the four corner UVs in vertex slot order; an out-of-range
        // uvIndex throws.
        m_UVs[vertexIndex + 1] = m_UVLookupTable[particle.uvIndex, 1];
        m_UVs[vertexIndex + 2] = m_UVLookupTable[particle.uvIndex, 2];
        m_UVs[vertexIndex + 3] = m_UVLookupTable[particle.uvIndex, 3];

        // Color
        float volumeFactorVertexColorLookupValueLeftBottom = m_CloudRendererData.HeightToVerticalFactor(positionLeftBottom.y);
        // Only each corner's final y feeds HeightToVerticalFactor, so x and z have no effect.
        // Corners of one quad at different heights, as with a rotated or tall particle, get
        // different factors.
        float volumeFactorVertexColorLookupValueLeftTop = m_CloudRendererData.HeightToVerticalFactor(positionLeftTop.y);
        float volumeFactorVertexColorLookupValueRightTop = m_CloudRendererData.HeightToVerticalFactor(positionRightTop.y);
        float volumeFactorVertexColorLookupValueRightBottom = m_CloudRendererData.HeightToVerticalFactor(positionRightBottom.y);

        // VerticalColorAt turns each height factor into that corner's base color, before
        // transparency and tint are applied.
        Color colorLeftBottom = m_CloudRendererData.VerticalColorAt(volumeFactorVertexColorLookupValueLeftBottom);
        Color colorLeftTop = m_CloudRendererData.VerticalColorAt(volumeFactorVertexColorLookupValueLeftTop);
        Color colorRightTop = m_CloudRendererData.VerticalColorAt(volumeFactorVertexColorLookupValueRightTop);
        Color colorRightBottom = m_CloudRendererData.VerticalColorAt(volumeFactorVertexColorLookupValueRightBottom);

        // Just the alpha channel is scaled, by the core or non-core factor; alpha 0.6 with factor
        // 0.5 gives 0.3.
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

        // Color times Color multiplies per component, alpha included, so tint and, when
        // useParticleColor is set, the particle color also scale the adjusted alpha.
        Color tintedParticleColor = m_CloudRendererData.Tint;
        if (useParticleColor)
          tintedParticleColor *= particle.particleColor;

        m_VertexColors[vertexIndex] = tintedParticleColor * colorLeftBottom;
        m_VertexColors[vertexIndex + 1] = tintedParticleColor * colorLeftTop;
        m_VertexColors[vertexIndex + 2] = tintedParticleColor * colorRightTop;
        m_VertexColors[vertexIndex + 3] = tintedParticleColor * colorRightBottom;
      }

      // Signaled once the whole range has been written, so the waiter sees finished data for these
      // particles.
      autoResetEvent.Set();
    }
  }
}
