// Not part of Unity: the scenes (in build order) and Resources prefabs that the start program
// registers, standing in for the project's scene and prefab files.
using System;
using System.Collections.Generic;

namespace UnityEngine.StandIn
{
    public static class Registry
    {
        static readonly List<string> sceneNames = new List<string>();
        static readonly Dictionary<string, ObjectSpec[]> scenes = new Dictionary<string, ObjectSpec[]>();
        static readonly Dictionary<string, ObjectSpec> prefabs = new Dictionary<string, ObjectSpec>();
        static readonly Dictionary<string, Type> placeholders = new Dictionary<string, Type>();

        /// <summary>Registers a scene; its build index is the order of registration.</summary>
        public static void Scene(string name, params ObjectSpec[] roots)
        {
            if (!scenes.ContainsKey(name))
            {
                sceneNames.Add(name);
            }
            scenes[name] = roots;
        }

        public static void Prefab(string resourcesPath, ObjectSpec root)
        {
            prefabs[resourcesPath] = root;
        }

        /// <summary>
        /// The asset type that an untyped Resources.Load gives under this folder when no file is
        /// there (e.g. "Sound/" gives AudioClip placeholders).
        /// </summary>
        public static void Placeholder(string folder, Type assetType)
        {
            placeholders[folder] = assetType;
        }

        internal static ObjectSpec[] SceneRoots(string name)
        {
            ObjectSpec[] roots;
            return scenes.TryGetValue(name, out roots) ? roots : null;
        }

        internal static int SceneIndex(string name)
        {
            return name == null ? -1 : sceneNames.IndexOf(name);
        }

        internal static string SceneName(int index)
        {
            return index >= 0 && index < sceneNames.Count ? sceneNames[index] : "#" + index;
        }

        internal static ObjectSpec PrefabSpec(string path)
        {
            ObjectSpec spec;
            return prefabs.TryGetValue(path, out spec) ? spec : null;
        }

        internal static Type PlaceholderKind(string path)
        {
            foreach (var pair in placeholders)
            {
                if (path.StartsWith(pair.Key, StringComparison.Ordinal))
                {
                    return pair.Value;
                }
            }
            return null;
        }
    }
}
