using System;
using System.Collections.Generic;
using System.IO;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Settings file of "[Section]" headers and "Key=Value" lines; a value is looked up as "[Section]Key",
    /// so a key above any header is "[]Key".
    /// </summary>
    public class IniFile
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IniFile()
        {
        }

        public void Load(string path)
        {
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                values["[" + section + "]" + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        /// <summary>
        /// A missing key gives default(T); an enum is read by member name or number.
        /// </summary>
        public T Get<T>(string key)
        {
            string value;
            if (!values.TryGetValue(key, out value))
                return default(T);
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), value, true);
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
