// The boot scene: what the game's scene holds before any script runs, built in code.
using UnityEngine;

public static class BootScene
{
	public static void Build()
	{
		var sun = new GameObject("sun", typeof(Light));
		sun.GetComponent<Light>().type = LightType.Directional;
		sun.transform.eulerAngles = new Vector3(50f, -30f, 0f);

		var camera = new GameObject("Main Camera", typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 10f, -10f);
		camera.AddComponent<LightFaceEffect>();

		var terrain = new GameObject("terrain");
		var terrainX = new GameObject("TerrainX", typeof(TerrainBehaviour));
		terrainX.transform.SetParent(terrain.transform, false);
	}
}
