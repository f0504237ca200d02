using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Finds the Lua files by name ("Main.lua", "UI/Login.lua"): first among the chunks added with
    /// AddBytes, then, once beZip is set, in the bundles added with AddSearchBundle, and before
    /// that in the data folder's lua.bundle (the folder the lua bundle is).
    /// </summary>
    public class LuaFileUtils
    {
        public static LuaFileUtils Instance { get; } = new LuaFileUtils();

        public bool beZip = false;

        readonly Dictionary<string, AssetBundle> zipMap = new Dictionary<string, AssetBundle>();
        readonly Dictionary<string, byte[]> bytesMap = new Dictionary<string, byte[]>();

        public void AddSearchBundle(string name, AssetBundle bundle)
        {
            zipMap[name] = bundle;
        }

        /// <summary>
        /// A chunk that is no file, under its module name ("ServerList"); it hides a file of that name.
        /// </summary>
        public void AddBytes(string name, byte[] bytes)
        {
            bytesMap[LuaName(name)] = bytes;
        }

        /// <summary>
        /// The bytes of the file, or null when there is none.
        /// </summary>
        public byte[] ReadFile(string fileName)
        {
            fileName = LuaName(fileName);
            byte[] buffer;
            if (bytesMap.TryGetValue(fileName, out buffer))
                return buffer;
            if (beZip)
            {
                foreach (AssetBundle bundle in zipMap.Values)
                {
                    TextAsset text = bundle != null ? bundle.LoadAsset<TextAsset>(fileName) : null;
                    if (text != null)
                        return text.bytes;
                }
                return null;
            }
            string path = Path.Combine(Application.contentPath, "lua.bundle", fileName);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        static string LuaName(string name)
        {
            name = name.Replace('\\', '/');
            return name.EndsWith(".lua") ? name : name + ".lua";
        }
    }
}
