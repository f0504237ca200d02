// Unity stand-in: JsonUtility (the 2-D map reads its data with it) and the asset kinds the UI views load: PNG pictures, sprites, materials and fonts.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>Reads JSON into the public fields of an object, as Unity does: unknown names are skipped, enums are numbers.</summary>
	public static partial class JsonUtility
	{
		static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true, AllowTrailingCommas = true };
		public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, s_Options); }
	}

	/// <summary>
	/// Asset files the resource loaders make: a .png is a Texture2D (a Sprite over the whole picture when a Sprite is
	/// asked for); a .mat is a material described as {"shader": name, "floats": {property: value}}; any file asked for
	/// as a Font is a (dynamic) font of that name.
	/// </summary>
	static class ListsAssetLoaders
	{
		[ModuleInitializer]
		internal static void Register()
		{
			Resources.Loaders[".png"] = (name, data, type) => Picture(data);
			Resources.Loaders["Sprite"] = (name, data, type) =>
			{
				Texture2D tex = Picture(data);
				return tex == null ? null : Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
			};
			Resources.Loaders["Font"] = (name, data, type) => new Font(name);
			Resources.Loaders[".mat"] = (name, data, type) =>
			{
				using JsonDocument doc = JsonDocument.Parse(data);
				JsonElement e = doc.RootElement;
				var mat = new Material(Shader.Find(e.TryGetProperty("shader", out JsonElement s) ? s.GetString() : "UI/Default"));
				if (e.TryGetProperty("floats", out JsonElement floats))
					foreach (JsonProperty p in floats.EnumerateObject()) mat.SetFloat(p.Name, (float)p.Value.GetDouble());
				return mat;
			};
		}

		static Texture2D Picture(byte[] data)
		{
			var tex = new Texture2D(2, 2);
			return tex.LoadImage(data) ? tex : null;
		}
	}
}
