/*
 * Reads this process's command line, takes the last comma-separated field of the first quoted
 * value after "/SL", passes it through GetVersion and writes the result to Partner.txt in the
 * user's ApplicationData folder. GetPartnerId reads that file back later. Each step appends a line
 * to a log file.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace InstallAK
{
    public partial class InstallAK
    {

        public static void ExtractPartnerId()
        {

            Log("ExtractPartnerId");
            //Prepare path
            Directory.CreateDirectory(Path.GetDirectoryName(PartnerFile));
            // Deleting first means an exception later in this method leaves no stale partner value
            // on disk.
            File.Delete(PartnerFile);
            Log("getModule");
            //Get cmd parameter for installation
            StringBuilder sb = new StringBuilder(255);
            Win32Imports.GetModuleFileName(IntPtr.Zero, sb, sb.Capacity);
            Log(sb.ToString());
            Log("getCMD");
            //grap from CMD
            IntPtr commandLine = Win32Imports.GetCommandLine();
            string result = Marshal.PtrToStringAuto(commandLine);
            Log(result);
            string netCmd = ParseCmd(result);
            Log(netCmd);
            string partnerVersion = GetVersion(netCmd); 
            Log(partnerVersion);
            File.WriteAllText(PartnerFile, partnerVersion);
            Log("OKe");

        }

        public static string GetPartnerId()
        {
            try
            {
                string configContent = File.ReadAllText(PartnerFile);
                string[] configTokens = configContent.Split(':');

                // The file must read like "PART_ID: 123", which yields "123"; a ':' inside the id
                // cuts it short.
                if (configTokens.Length < 2) return "";
                if (configTokens[0] != "PART_ID") return "";
                string partnerFrmConfig = configTokens[1].Trim();
                return partnerFrmConfig;
            }
            catch (Exception)
            {
                // A missing or unreadable file also yields an empty string.
                return "";
            }
        }

        private static string ParseCmd(string cmd)
        {
            Log("ParseCmd");
            // The match is case-sensitive and uses only the first "/SL".
            int part = cmd.IndexOf("/SL");
            if (part == -1) return "";
            int first = cmd.IndexOf("\"", part + 1);
            if (first == -1) return "";
            int second = cmd.IndexOf("\"", first + 1);
            if (second == -1) return "";
            Log("Positing");
            // The substring starts at the opening quote, so for `/SL "a,b,X1"` res is `"a,b,X1`
            // and the result is "X1"; with no comma the quote stays on.
            string res = cmd.Substring(first, second - first);
            Log(res) ; 
            string[] tokens = res.Split(','); 
            Log(tokens.Length.ToString()) ; 

            return tokens[tokens.Length - 1];
        }

        private static void  Log(string msg) 
        {
            
            // Each call opens the log in append mode and closes it again.
            StreamWriter sw = new StreamWriter("C:\\installAK.log", true);
            sw.WriteLine(msg);
            sw.Close();
            return;

        }
        //Returns Partner file full path
        private static string PartnerFile
        {
            get
            {
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\valreVan\\AdsKiller\\Partner.txt";
            }
        }
    }
}
