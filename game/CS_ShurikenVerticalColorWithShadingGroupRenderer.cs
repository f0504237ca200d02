/// <summary>
/// Binds the generic combined vertical-color and shading-group renderer to CS_Cloud,
/// CS_ParticleData and CS_CreatorData, adding nothing.
/// </summary>
public class CS_ShurikenVerticalColorWithShadingGroupRenderer : Dalbedor.CloudSystem.ShurikenVerticalColorWithShadingGroupRenderer<CS_Cloud, CS_ParticleData, CS_CreatorData> { }
