/// <summary>
/// Binds the generic shading-group renderer to the CS_ cloud types.
/// </summary>
public class CS_ShurikenShadingGroupRenderer : Dalbedor.CloudSystem.ShurikenShadingGroupRenderer<CS_Cloud, CS_ParticleData, CS_CreatorData> { }
