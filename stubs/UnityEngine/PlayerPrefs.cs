// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in a text file in the persistent data folder.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// PlayerPrefs loads the file once into a dictionary, one tab-separated line per key: a kind (i
    /// for int, s for string), then the escaped key and value. Lines without exactly three fields
    /// are skipped, and every change rewrites the whole file.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static bool s_Loaded;
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        static void Load()
        {
            if (s_Loaded)
                return;
            s_Loaded = true;
            s_Values.Clear();
            if (!File.Exists(FilePath))
                return;
            foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                    continue;
                string key = Unescape(parts[1]);
                string value = Unescape(parts[2]);
                if (parts[0] == "i")
                    s_Values[key] = int.Parse(value, CultureInfo.InvariantCulture);
                else
                    s_Values[key] = value;
            }
        }

        public static void Save()
        {
            Load();
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in s_Values)
            {
                string kind = kv.Value is int ? "i" : "s";
                string value = System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(kind).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(value)).Append('\n');
            }
            // With an empty persistentDataPath nothing is written, so values last only while the
            // program runs.
            if (Application.persistentDataPath.Length > 0)
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
            }
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each Set saves at once, unlike Unity, which keeps changes in memory until Save is called
        /// or the application quits.
        /// </summary>
        static void Set(string key, object value)
        {
            Load();
            s_Values[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            Load();
            return s_Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Load();
            if (s_Values.Remove(key))
                Save();
        }

        public static void DeleteAll()
        {
            Load();
            s_Values.Clear();
            Save();
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static string GetString(string key) { return GetString(key, ""); }

        public static int GetInt(string key, int defaultValue)
        {
            Load();
            object v;
            return s_Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            Load();
            object v;
            return s_Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }
    }
}
