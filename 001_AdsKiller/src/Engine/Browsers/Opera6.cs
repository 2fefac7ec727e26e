/*
 * Switches Opera's HTTP proxy by editing the [Proxy] section of opera6.ini as plain lines. Write
 * finds the section, or appends one when it is missing, removes every Use HTTP and HTTP server
 * line in it, and inserts both again right under the header. Disable therefore still leaves the
 * server pointed at the local port. Enabled reads the same section and needs both lines exactly,
 * after trimming.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AdsKiller.Engine.Browsers
{
    /// <summary>
    /// Opera: the [Proxy] section of the user's Opera\Opera\profile\opera6.ini.
    /// </summary>
    public class Opera6 : Browser
    {
        private static string IniPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Opera", "Opera", "profile", "opera6.ini"); }
        }

        public override bool Enable()
        {
            return Write("1");
        }

        public override bool Disable()
        {
            return Write("0");
        }

        public override bool Enabled()
        {
            if (!File.Exists(IniPath))
                return false;
            List<string> section = new List<string>();
            string[] lines = File.ReadAllLines(IniPath);
            // When there is no [Proxy], the start check stops the loop before it reads a line, so
            // section stays empty and the result is false.
            int start = FindSection(lines);
            // The section runs up to the next line starting with '['; lines are trimmed here, but
            // Write only matches keys at the very start of a line.
            for (int i = start + 1; start != -1 && i < lines.Length && !lines[i].StartsWith("["); i++)
                section.Add(lines[i].Trim());
            return section.Contains("Use HTTP=1") && section.Contains("HTTP server=127.0.0.1:" + Port);
        }

        private static int FindSection(IList<string> lines)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                // The header matches in any case and with surrounding spaces, and the first one
                // found is the section used.
                if (lines[i].Trim().Equals("[Proxy]", StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Sets Use HTTP and points the HTTP server at the proxy; false where there is no
        /// opera6.ini.
        /// </summary>
        private bool Write(string useHttp)
        {
            try
            {
                if (!File.Exists(IniPath))
                    return false;
                List<string> lines = new List<string>(File.ReadAllLines(IniPath));
                int start = FindSection(lines);
                if (start == -1)
                {
                    lines.Add("[Proxy]");
                    start = lines.Count - 1;
                }
                // i only moves on when nothing is removed, because RemoveAt shifts the next line
                // into slot i.
                for (int i = start + 1; i < lines.Count && !lines[i].StartsWith("["); )
                {
                    if (lines[i].StartsWith("Use HTTP=") || lines[i].StartsWith("HTTP server="))
                        lines.RemoveAt(i);
                    else
                        i++;
                }
                lines.Insert(start + 1, "HTTP server=127.0.0.1:" + Port);
                lines.Insert(start + 2, "Use HTTP=" + useHttp);
                File.WriteAllLines(IniPath, lines.ToArray());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
