// Unity stand-in: Resources and TextAsset, loading from content/Resources (views are JSON descriptions of a hierarchy).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public partial class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset() : this("") { }
		public TextAsset(string text) { data = System.Text.Encoding.UTF8.GetBytes(text); }
		internal TextAsset(byte[] bytes, string name) { data = bytes; this.name = name; }
		public string text => System.Text.Encoding.UTF8.GetString(data);
		public byte[] bytes => data;
		public override string ToString() => text;
	}

	public partial class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public static partial class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		/// <summary>Makes an asset of a file: by its extension, or by the type asked for. Parts of the stand-in add to it.</summary>
		public static readonly Dictionary<string, Func<string, byte[], Type, Object>> Loaders = new Dictionary<string, Func<string, byte[], Type, Object>>(StringComparer.OrdinalIgnoreCase)
		{
			[".prefab"] = (name, data, type) => PrefabLoader.Load(name, data),
		};

		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path + "|" + systemTypeInstance.FullName;
			if (cache.TryGetValue(key, out var hit) && hit) return hit;
			Object o = LoadFile(Path.Combine(Application.contentPath, "Resources"), path, systemTypeInstance);
			if (o != null) cache[key] = o;
			return o;
		}
		public static ResourceRequest LoadAsync(string path, Type type = null)
		{
			var r = new ResourceRequest { asset = Load(path, type ?? typeof(Object)) };
			r.Complete();
			return r;
		}
		public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));

		/// <summary>The asset in folder/path.*, made by the loader of its extension; text files become TextAssets.</summary>
		public static Object LoadFile(string folder, string path, Type type)
		{
			string dir = Path.GetDirectoryName(Path.Combine(folder, path));
			if (!Directory.Exists(dir)) return null;
			string baseName = Path.GetFileName(path);
			string file = Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileName(f) == baseName)
				?? Directory.GetFiles(dir, baseName + ".*").OrderBy(f => f.Length).FirstOrDefault();
			if (file == null) return null;
			byte[] data = File.ReadAllBytes(file);
			string ext = Path.GetExtension(file);
			Object o = null;
			if (Loaders.TryGetValue(type.Name, out var byType)) o = byType(baseName, data, type);
			else if (Loaders.TryGetValue(ext, out var byExt)) o = byExt(baseName, data, type);
			else o = new TextAsset(data, baseName);
			if (o != null && !type.IsInstanceOfType(o)) return null;
			if (o != null) o.name = baseName;
			return o;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (var k in cache.Where(p => ReferenceEquals(p.Value, assetToUnload)).Select(p => p.Key).ToArray()) cache.Remove(k);
		}
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
	}
}
