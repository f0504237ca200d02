// The boot scene: what the game's first scene holds before any script runs. Each root is a view in
// content/Resources/Boot (loaded in name order) and is placed in the scene as Unity would load it: the loaded objects
// themselves, with references between the roots set.
using System.IO;
using System.Linq;
using UnityEngine;

public static class BootScene
{
	public static void Build()
	{
		// The game assembly is loaded before the views name its components.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Main).TypeHandle);
		string folder = Path.Combine(Application.contentPath, "Resources", "Boot");
		foreach (string file in Directory.GetFiles(folder, "*.prefab").OrderBy(f => f))
		{
			PrefabLoader.LoadScene(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
		}
	}
}
