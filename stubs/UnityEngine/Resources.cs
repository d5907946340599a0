// Plain stand-in for Unity's Resources: the host adds the editor's assets.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static void Add(string path, Object asset)
        {
            assets[path] = asset;
        }

        public static Object Load(string path)
        {
            return assets.GetValueOrDefault(path);
        }

        public static void UnloadUnusedAssets()
        {
        }
    }
}
