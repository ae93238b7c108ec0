using System.Collections.Generic;
using System.IO;

namespace PelnoNix
{
    /// <summary>
    /// A plain INI file ([section] lines and key=value lines), read and written by managed code.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>Writes the value under the key of the section, adding either where missing.</summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int section = lines.FindIndex(l => l.Trim() == "[" + Section + "]");
            if (section < 0)
            {
                lines.Add("[" + Section + "]");
                section = lines.Count - 1;
            }
            int end = lines.FindIndex(section + 1, l => l.Trim().StartsWith("["));
            if (end < 0) end = lines.Count;
            int key = lines.FindIndex(section + 1, end - section - 1, l => l.Split('=')[0].Trim() == Key);
            if (key < 0) lines.Insert(end, Key + "=" + Value);
            else lines[key] = Key + "=" + Value;
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>The value under the key of the section; "" when the file, section or key is missing.</summary>
        public string IniReadValue(string Section, string Key)
        {
            bool inSection = false;
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                string l = line.Trim();
                if (l.StartsWith("[")) inSection = l == "[" + Section + "]";
                else if (inSection && l.Contains("=") && l.Substring(0, l.IndexOf('=')).Trim() == Key)
                    return l.Substring(l.IndexOf('=') + 1).Trim();
            }
            return "";
        }
    }
}
