/// <summary>
/// Binds the generic vertical color renderer to CS_Cloud, CS_ParticleData and CS_CreatorData,
/// adding nothing.
/// </summary>
public class CS_ShurikenVerticalColorRenderer : Dalbedor.CloudSystem.ShurikenVerticalColorRenderer<CS_Cloud, CS_ParticleData, CS_CreatorData> { }
