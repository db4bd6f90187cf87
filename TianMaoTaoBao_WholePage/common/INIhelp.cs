/*
 * Reads and writes key=value lines in Config.ini. The path is built from the current working
 * directory on every call, so changing that directory moves the file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TianMaoTaoBao_WholePage.common
{
    /// <summary>
    /// The plain INI file in the working directory that this program shares with its launcher.
    /// </summary>
    public static class INIhelp
    {
        private static string FilePath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "Config.ini"); }
        }

        public static string GetValue(string key)
        {
            // A line matches when it begins with the key and "=". Section lines are ignored, and a
            // missing file and a missing key both give "".
            string line = File.Exists(FilePath) ? File.ReadAllLines(FilePath).FirstOrDefault(l => l.StartsWith(key + "=")) : null;
            return line == null ? "" : line.Substring(key.Length + 1);
        }

        public static void SetValue(string key, string value)
        {
            // A new file starts with a [Config] line. An existing key is overwritten in place and
            // a new one is appended, so a fresh file lists keys in the order they were first set.
            List<string> lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath).ToList() : new List<string> { "[Config]" };
            int index = lines.FindIndex(l => l.StartsWith(key + "="));
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else
            {
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(FilePath, lines);
        }
    }
}
