// Working replacement for the outside script PreviewLabs.PlayerPrefs, with the members src calls:
// it keeps the values, writes them to PlayerPrefs.txt in Application.persistentDataPath on Flush,
// and reads that file on first use, so what was flushed outlives a run.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace PreviewLabs {
    public static class PlayerPrefs {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        // The file is read again when the data path points at another save.
        static string Get(string key) {
            if (loadedFrom != FilePath) {
                loadedFrom = FilePath;
                values.Clear();
                if (File.Exists(FilePath)) {
                    foreach (var line in File.ReadAllLines(FilePath)) {
                        var pair = line.Split('\t');
                        values[pair[0]] = pair[1];
                    }
                }
            }
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        static void Set(string key, object value) {
            Get(key);
            values[key] = string.Format(CultureInfo.InvariantCulture, "{0}", value);
        }

        public static bool GetBool(string key, bool defaultValue = false) {
            var value = Get(key);
            return value == null ? defaultValue : bool.Parse(value);
        }

        public static int GetInt(string key, int defaultValue = 0) {
            var value = Get(key);
            return value == null ? defaultValue : int.Parse(value);
        }

        public static Color GetColor(string key, Color defaultValue) {
            var value = Get(key);
            if (value == null) return defaultValue;
            var c = value.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new Color(c[0], c[1], c[2], c[3]);
        }

        public static void SetBool(string key, bool value) { Set(key, value); }

        public static void SetInt(string key, int value) { Set(key, value); }

        public static void SetColor(string key, Color value) {
            Set(key, string.Join(",", new[] { value.r, value.g, value.b, value.a }.Select(f => f.ToString("R", CultureInfo.InvariantCulture))));
        }

        public static void Flush() {
            Get("");
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, values.Select(p => p.Key + "\t" + p.Value));
        }
    }
}
