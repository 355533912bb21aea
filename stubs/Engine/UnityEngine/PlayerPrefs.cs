// Stand-in for UnityEngine.PlayerPrefs: kept in persistentDataPath/PlayerPrefs.txt, one "kind<TAB>key<TAB>value"
// line each, read on first use (and again when the folder changes), written on every Set and on Save.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_values;
        static string s_file;

        static Dictionary<string, object> values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (s_values != null && file == s_file) return s_values;
                s_file = file;
                s_values = new Dictionary<string, object>();
                if (!File.Exists(file)) return s_values;
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length != 3) continue;
                    string value = unescape(parts[2]);
                    s_values[unescape(parts[1])] = parts[0] == "i" ? (object)int.Parse(value) : value;
                }
                return s_values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            // Each Set rewrites the whole file in this stub, while Unity writes prefs only on Save
            // or on quit.
            Save();
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
            Save();
        }

        public static void Save()
        {
            var text = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
            {
                text.Append(pair.Value is int ? "i" : "s").Append('\t').Append(escape(pair.Key)).Append('\t')
                    .Append(escape(pair.Value.ToString())).Append('\n');
            }
            File.WriteAllText(s_file, text.ToString(), new UTF8Encoding(false));
        }

        static string escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string unescape(string s)
        {
            var text = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }
                text.Append(c);
            }
            return text.ToString();
        }
    }
}
