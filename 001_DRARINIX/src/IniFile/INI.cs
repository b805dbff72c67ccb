using System;
using System.Collections.Generic;
using System.IO;

namespace IniFile
{
    /// <summary>
    /// Reads and writes the program's settings file and writes the service's settings file, both
    /// beside the program. Lines are "[section]" and "key=value".
    /// </summary>
    public static class INI
    {
        private static readonly string IniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRARINIX.ini");
        private static readonly string ServiceIniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MouseService.ini");

        /// <summary>
        /// Value of key in section of the program's settings file; empty when the key is missing
        /// </summary>
        public static string ReadIni(string section, string key)
        {
            return Read(IniPath, section, key);
        }

        /// <summary>
        /// Value of key in section of the service's settings file; empty when the key is missing
        /// </summary>
        public static string ReadServiceIni(string section, string key)
        {
            return Read(ServiceIniPath, section, key);
        }

        /// <summary>
        /// Writes key in section of the program's settings file
        /// </summary>
        public static void WriteIni(string section, string key, string value)
        {
            Write(IniPath, section, key, value);
        }

        /// <summary>
        /// Writes key in section of the service's settings file
        /// </summary>
        public static void WriteServiceIni(string section, string key, string value)
        {
            Write(ServiceIniPath, section, key, value);
        }

        private static List<string> ReadLines(string path)
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        private static string Read(string path, string section, string key)
        {
            List<string> lines = ReadLines(path);
            int end;
            int i = Find(lines, section, key, out end);
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        private static void Write(string path, string section, string key, string value)
        {
            List<string> lines = ReadLines(path);
            int end;
            int i = Find(lines, section, key, out end);
            if (i >= 0)
            {
                lines[i] = key + "=" + value;
            }
            else if (end >= 0)
            {
                lines.Insert(end, key + "=" + value);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Line of key in section, or -1. end is the line after the section's last entry, or -1
        /// when the section is missing.
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (inSection)
                    {
                        break;
                    }
                    inSection = string.Equals(line, "[" + section + "]", StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        end = i + 1;
                    }
                }
                else if (inSection && line.Length > 0)
                {
                    end = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
