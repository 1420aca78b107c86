// Stand-in for Unity's PlayerPrefs: typed key/value preferences kept in a JSON file
// (PlayerPrefs.json) in Application.persistentDataPath, written on every change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string[]> entries;
        static string loadedFrom;

        static Dictionary<string, string[]> Entries
        {
            get
            {
                var file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (entries == null || loadedFrom != file)
                {
                    loadedFrom = file;
                    entries = File.Exists(file)
                        ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file))
                        : new Dictionary<string, string[]>();
                }
                return entries;
            }
        }

        internal static void Forget()
        {
            entries = null;
        }

        static void Set(string key, string type, string value)
        {
            Entries[key] = new[] { type, value };
            // Each change is written to the file at once, whereas Unity keeps changes in memory
            // until Save is called or the application quits.
            Save();
        }

        static string Get(string key, string type)
        {
            string[] entry;
            return Entries.TryGetValue(key, out entry) && entry[0] == type ? entry[1] : null;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void SetString(string key, string value)
        {
            Set(key, "string", value);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            var value = Get(key, "int");
            return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            var value = Get(key, "float");
            return value == null ? defaultValue : float.Parse(value, CultureInfo.InvariantCulture);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, "string") ?? defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Entries.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (Entries.Remove(key))
            {
                Save();
            }
        }

        public static void DeleteAll()
        {
            Entries.Clear();
            Save();
        }

        public static void Save()
        {
            var all = Entries;
            File.WriteAllText(loadedFrom, JsonSerializer.Serialize(all));
        }
    }
}
