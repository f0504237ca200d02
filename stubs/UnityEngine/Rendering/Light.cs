// Unity stand-in: Light (settings as data; there is no lighting pass).
namespace UnityEngine
{
	public partial class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public float intensity { get; set; } = 1f;
		public LightShadows shadows { get; set; } = LightShadows.None;
		public float shadowStrength { get; set; } = 1f;
	}

	public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3, Rectangle = 3, Disc = 4 }
	public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
}
