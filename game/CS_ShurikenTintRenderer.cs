/// <summary>
/// Binds the generic tint renderer to CS_Cloud, CS_ParticleData and CS_CreatorData, adding nothing.
/// </summary>
public class CS_ShurikenTintRenderer : Dalbedor.CloudSystem.ShurikenTintRenderer<CS_Cloud, CS_ParticleData, CS_CreatorData> { }
