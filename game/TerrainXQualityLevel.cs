/// <summary>
/// Terrain quality tiers, ordered from Wonderful down to None.
/// </summary>
public enum TerrainXQualityLevel
{
  Wonderful,
  High,
  Mid,
  FakeMid,
  Low,
  None,
}
