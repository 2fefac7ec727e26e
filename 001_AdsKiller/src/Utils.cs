using System;
using System.IO;
using System.Text;

using AdsKiller.GUI;
using AdsKiller.Properties;

namespace AdsKiller
{
    public static class Utils
    {
        /// <summary>
        /// One byte a character both ways, so every byte of a header or a rules file survives the
        /// round trip.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        public static byte[] BytesFromString(string text)
        {
            return Latin1.GetBytes(text);
        }

        public static string StringFromBytes(byte[] data, int count)
        {
            return Latin1.GetString(data, 0, count);
        }

        /// <summary>
        /// Returns the index just past the first blank line (CR LF CR LF) in the first length
        /// bytes, or -1 while the header is incomplete.
        /// </summary>
        public static int FindHeaderEndPos(byte[] buf, int length)
        {
            for (int i = 0; i + 3 < length; i++)
            {
                if (buf[i] == '\r' && buf[i + 1] == '\n' && buf[i + 2] == '\r' && buf[i + 3] == '\n')
                    return i + 4;
            }
            return -1;
        }

        public static string GetTempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + ext);
        }

        /// <summary>
        /// Gives the form the time of the program's first run, the start of the trial. The first
        /// call records and saves it; every later call reads it back.
        /// </summary>
        public static void BeginOfWorld(mainForm form)
        {
            long firstRun = (long)Settings.Default["FirstRun"];
            if (firstRun == 0)
            {
                firstRun = DateTime.Now.Ticks;
                Settings.Default["FirstRun"] = firstRun;
                Settings.Default.Save();
            }
            form.timeMode = firstRun;
        }
    }
}
