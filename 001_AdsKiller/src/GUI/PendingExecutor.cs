using System.Diagnostics;
using System.IO;
using System.Threading;

namespace AdsKiller.GUI
{
    /// <summary>
    /// Runs a file with a command line and, where asked, deletes the file once its process ends.
    /// </summary>
    public class PendingExecutor
    {
        private string file;

        public PendingExecutor(string AFile)
        {
            file = AFile;
            CmdLine = "";
        }

        public string CmdLine { get; set; }

        public bool RemoveOnFinish { get; set; }

        /// <summary>
        /// Appends a space and the argument in quotes.
        /// </summary>
        public void AddLineQuoted(string arg)
        {
            CmdLine += " \"" + arg + "\"";
        }

        public void Start()
        {
            Process process = Process.Start(file, CmdLine);
            if (!RemoveOnFinish)
                return;
            // A foreground thread, so the wait outlives Application.Exit.
            Thread remover = new Thread(() =>
            {
                process.WaitForExit();
                File.Delete(file);
            });
            remover.Start();
        }
    }
}
