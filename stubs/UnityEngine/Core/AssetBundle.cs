// Unity stand-in: AssetBundle, a folder of content/ (named like the bundle) whose files are its assets.
using System;
using System.IO;

namespace UnityEngine
{
	public partial class AssetBundle : Object
	{
		string folder;

		/// <summary>The bundle in the folder at path; null when there is none (as a missing bundle file in Unity).</summary>
		public static AssetBundle LoadFromFile(string path)
		{
			if (!Directory.Exists(path)) return null;
			return new AssetBundle { folder = path, name = Path.GetFileName(path) };
		}

		public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
		public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
		/// <summary>The asset named name (with or without its extension) in the bundle, made as Resources does; null when absent.</summary>
		public Object LoadAsset(string name, Type type) => folder == null ? null : Resources.LoadFile(folder, name, type);

		public void Unload(bool unloadAllLoadedObjects) { folder = null; }
	}
}
