// Stand-in for the engine's PlayerPrefs: typed values kept in a file under Application.persistentDataPath,
// written at every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private static string loadedFrom;

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Store(key, value);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Store(key, value);
        }

        /// <summary>One line per key: type, key, value, the last two URI-escaped.</summary>
        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in Values)
            {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string text = pair.Value is IFormattable n ? n.ToString(type == "f" ? "R" : null, CultureInfo.InvariantCulture) : (string)pair.Value;
                lines.Add(type + "\t" + Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(text));
            }
            File.WriteAllLines(loadedFrom, lines);
        }

        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        /// <summary>Loaded from the file of the current data folder on first use.</summary>
        private static Dictionary<string, object> Values
        {
            get
            {
                if (loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values.Clear();
                    if (File.Exists(loadedFrom))
                    {
                        foreach (string line in File.ReadAllLines(loadedFrom))
                        {
                            string[] parts = line.Split('\t');
                            string text = Uri.UnescapeDataString(parts[2]);
                            values[Uri.UnescapeDataString(parts[1])] = parts[0] == "i" ? int.Parse(text, CultureInfo.InvariantCulture)
                                : parts[0] == "f" ? (object)float.Parse(text, CultureInfo.InvariantCulture) : text;
                        }
                    }
                }
                return values;
            }
        }

        private static void Store(string key, object value)
        {
            Values[key] = value;
            // Every SetInt and SetFloat rewrites the whole file at once. Unity instead keeps
            // changes in memory until Save is called or the application quits.
            Save();
        }

        internal static void Clear()
        {
            loadedFrom = null;
            values.Clear();
        }
    }
}
