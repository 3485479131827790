using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TALTEVIO
{
    /// <summary>
    /// An INI file of "[section]" headers and "key=value" lines, read and written in code page
    /// 1251 as the Windows profile calls do on a Russian system. Names match ignoring case.
    /// </summary>
    class ConfigIni
    {
        static readonly Encoding oEnc = Encoding.GetEncoding(1251);
        string path;

        public ConfigIni(string iniPath)
        {
            path = iniPath;
        }

        /// <summary>The value of the key, or "" when the file, section or key is missing.</summary>
        public string Read(string section, string key)
        {
            List<string> lines = Load();
            int i = FindKey(lines, section, key);
            if (i < 0) return "";
            string s = lines[i];
            return s.Substring(s.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key's value in place, or adds the key at the end of its section, or adds
        /// the section at the end of the file. Every other line stays as it was.
        /// </summary>
        public void Write(string section, string key, string value)
        {
            List<string> lines = Load();
            string line = key + "=" + value;
            int i = FindKey(lines, section, key);
            if (i >= 0)
                lines[i] = line;
            else
            {
                int head = FindSection(lines, section);
                if (head < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    // After the section's last non-blank line, so blank lines stay between sections.
                    int end = head;
                    for (int j = head + 1; j < lines.Count && !IsSection(lines[j]); j++)
                        if (lines[j].Trim().Length > 0) end = j;
                    lines.Insert(end + 1, line);
                }
            }
            File.WriteAllLines(path, lines.ToArray(), oEnc);
        }

        public bool KeyExists(string section, string key)
        {
            return FindKey(Load(), section, key) >= 0;
        }

        public void DeleteIniFile()
        {
            File.Delete(path);
        }

        List<string> Load()
        {
            if (!File.Exists(path)) return new List<string>();
            return new List<string>(File.ReadAllLines(path, oEnc));
        }

        static bool IsSection(string s)
        {
            s = s.Trim();
            return s.StartsWith("[") && s.EndsWith("]");
        }

        static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
                if (IsSection(lines[i]) &&
                    string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        static int FindKey(List<string> lines, string section, string key)
        {
            int head = FindSection(lines, section);
            if (head < 0) return -1;
            for (int i = head + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                int n = lines[i].IndexOf('=');
                if (n >= 0 && string.Equals(lines[i].Substring(0, n).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
