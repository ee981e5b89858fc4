/*
 * Reads and updates key=value settings grouped under [section] headers in an ini file beside the
 * program. Each Read or Write rereads the whole file with its lines trimmed, and Write rewrites
 * every line, so nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Image___SNES_converter
{
    /// <summary>
    /// The settings in settings.ini beside the program, as [section] lines followed by key=value
    /// lines.
    /// </summary>
    class StoredData
    {
        string iniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.ini");

        // A missing file, section or key gives an empty string.
        public string Read(string section, string key)
        {
            List<string> lines = ReadLines();
            // The search starts just after the header and stops at the next "[" line. A missing
            // section gives -1 from FindSection, so i starts at 0 and the i > 0 test ends the loop
            // at once.
            for(int i = FindSection(lines, section) + 1; i > 0 && i < lines.Count && !lines[i].StartsWith("["); i++)
            {
                if (lines[i].StartsWith(key + "="))
                    return lines[i].Substring(key.Length + 1);
            }
            return "";
        }

        public void Write(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int i = FindSection(lines, section) + 1;
            if (i == 0)
            {
                lines.Add($"[{section}]");
                // A new section goes at the end of the file, so its key is placed right after the
                // header.
                i = lines.Count;
            }
            // Stopping at the next header makes a new key land at the end of its own section.
            while (i < lines.Count && !lines[i].StartsWith("[") && !lines[i].StartsWith(key + "="))
                i++;
            if (i < lines.Count && lines[i].StartsWith(key + "="))
                lines[i] = $"{key}={value}";
            else
                lines.Insert(i, $"{key}={value}");
            File.WriteAllLines(iniPath, lines);
        }

        List<string> ReadLines() => File.Exists(iniPath) ? File.ReadAllLines(iniPath).Select(e => e.Trim()).ToList() : new List<string>();

        // -1 when the section is not there.
        int FindSection(List<string> lines, string section) => lines.IndexOf($"[{section}]");
    }
}
