// Unity stand-in: LayerMask, a layer bit mask, with a fixed table of layer names.
namespace UnityEngine
{
	public partial struct LayerMask
	{
		static readonly string[] names = new string[32];

		static LayerMask()
		{
			// Only Unity's built-in layer names are known here; layers named in the project
			// settings are not.
			names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI";
		}

		int m_Mask;

		public int value { get => m_Mask; set => m_Mask = value; }

		public static implicit operator int(LayerMask mask) => mask.m_Mask;
		public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };

		public static string LayerToName(int layer) => layer >= 0 && layer < 32 ? names[layer] ?? "" : "";

		public static int NameToLayer(string layerName)
		{
			for (int i = 0; i < 32; i++) if (names[i] != null && names[i] == layerName) return i;
			return -1;
		}

		public static int GetMask(params string[] layerNames)
		{
			int mask = 0;
			foreach (string n in layerNames) { int l = NameToLayer(n); if (l != -1) mask |= 1 << l; }
			return mask;
		}
	}
}
