// Stand-in for Unity's Resources.Load: prefabs from the start program's registry, text assets from
// the files under the repository's Resources/ folder (path without extension, any extension), and
// blank placeholders, named after the path, for the art and sound that are not shipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        internal static void Forget()
        {
            prefabs.Clear();
        }

        /// <summary>The asset at the path: a registered prefab, a text file, or a registered placeholder kind.</summary>
        public static Object Load(string path)
        {
            var prefab = LoadPrefab(path);
            if (prefab != null)
            {
                return prefab;
            }
            var text = LoadText(path);
            if (text != null)
            {
                return text;
            }
            var kind = StandIn.Registry.PlaceholderKind(path);
            return kind == null ? null : Placeholder(kind, path);
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type type)
        {
            if (type == typeof(GameObject))
            {
                return LoadPrefab(path);
            }
            if (typeof(TextAsset).IsAssignableFrom(type))
            {
                return LoadText(path);
            }
            // Any other type gets a new blank object named after the last part of the path, even
            // when nothing exists there, where Unity would return null; abstract and component
            // types still give null.
            return Placeholder(type, path);
        }

        static GameObject LoadPrefab(string path)
        {
            GameObject prefab;
            if (!prefabs.TryGetValue(path, out prefab))
            {
                var spec = StandIn.Registry.PrefabSpec(path);
                prefab = spec == null ? null : Builder.BuildAsset(spec, path);
                prefabs[path] = prefab;
            }
            return prefab;
        }

        static TextAsset LoadText(string path)
        {
            var full = Path.Combine(Application.dataPath, path);
            var dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            var file = Directory.GetFiles(dir)
                .Where(f => string.Equals(Path.GetFileNameWithoutExtension(f), Path.GetFileName(full), StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f, StringComparer.Ordinal)
                .FirstOrDefault();
            return file == null ? null : new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(full) };
        }

        internal static Object Placeholder(Type type, string path)
        {
            if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type))
            {
                return null;
            }
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = Path.GetFileName(path);
            return asset;
        }
    }
}
