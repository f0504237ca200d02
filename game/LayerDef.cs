/// <summary>
/// Integer constants naming Unity layer indices from 14 to 31, for assigning GameObject layers or
/// building masks such as 1 &lt;&lt; LayerDef.UI.
/// </summary>
public class LayerDef
{
  public const int ProJector = 14;
  public const int UI = 15;
  public const int UI_3D = 16;
  public const int UI_Model = 17;
  public const int Main_Player = 21;
  public const int Collider = 22;
  public const int Light_Face = 23;
  public const int Walk_Surface = 24;
  public const int ProJector_And_ReflectObj = 25;
  public const int FakeShadow = 27;
  public const int ReflectObj = 26;
  public const int Player = 28;
  public const int Effect = 29;
  public const int CameraCollider = 30;
  public const int Blade_Light = 31;
}
