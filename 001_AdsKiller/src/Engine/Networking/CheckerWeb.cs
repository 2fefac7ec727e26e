using System;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using AdsKiller.GUI;

namespace AdsKiller.Engine.Networking
{
    /// <summary>
    /// The client of the vendor's server at the ServerUrl setting: the licence check at start and
    /// the notice of an uninstall. The server answers in plain text, one key=value a line.
    /// </summary>
    public class CheckerWeb
    {
        private static readonly CheckerWeb instance = new CheckerWeb();
        private SynchronizationContext ui;

        private CheckerWeb()
        {
            Info = new DateTime(0);
        }

        public static CheckerWeb Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The date the licence runs to; zero ticks when there is no licence.
        /// </summary>
        public DateTime Info { get; private set; }

        /// <summary>
        /// A stable id of this machine and user, in hex.
        /// </summary>
        public string Hash
        {
            get
            {
                byte[] digest = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserName));
                return BitConverter.ToString(digest).Replace("-", "").ToLower();
            }
        }

        /// <summary>
        /// Asks the server in the background; what it offers is acted on in the UI thread that
        /// called Start.
        /// </summary>
        public void Start()
        {
            ui = new WindowsFormsSynchronizationContext();
            Thread check = new Thread(Check);
            check.IsBackground = true;
            check.Start();
        }

        private void Check()
        {
            string answer = Ask("check");
            if (answer == null)
                return;
            foreach (string line in answer.Split('\n'))
            {
                int separator = line.IndexOf('=');
                if (separator == -1)
                    continue;
                string key = line.Substring(0, separator).Trim();
                string value = line.Substring(separator + 1).Trim();
                if (key == "licence" && value != "")
                    Info = DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                else if (key == "update" && value != "")
                    ui.Post(state => new Update(value).Show(), null);
                else if (key == "message" && value != "")
                    ui.Post(state => Engine.ShowNotify(value), null);
            }
        }

        /// <summary>
        /// Tells the server that the program is being removed; done when it returns.
        /// </summary>
        public void Uninstall()
        {
            Ask("uninstall");
        }

        /// <summary>
        /// The server's answer, or null when it can't be reached.
        /// </summary>
        private string Ask(string action)
        {
            string query = "?action=" + action
                + "&hash=" + Hash
                + "&partner=" + Uri.EscapeDataString(Engine.PartnerId ?? "")
                + "&version=" + Assembly.GetExecutingAssembly().GetName().Version;
            try
            {
                using (WebClient client = new WebClient() { Proxy = null })
                    return client.DownloadString((string)Properties.Settings.Default["ServerUrl"] + query);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Server check failed: " + ex.Message);
                return null;
            }
        }
    }
}
